using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace SPRing
{
    /// <summary>
    /// The HTML document: the routed pages run as interactive server components, driven by the
    /// Blazor script at the end of the body.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<!DOCTYPE html>\r\n");
            builder.OpenElement(1, "html");
            builder.AddAttribute(2, "lang", "en");
            builder.AddMarkupContent(3, "\r\n<head>\r\n    <meta charset=\"utf-8\">\r\n    <base href=\"/\">\r\n    <title>SPRing</title>\r\n</head>\r\n");
            builder.OpenElement(4, "body");
            builder.OpenComponent<Routes>(5);
            builder.AddComponentRenderMode(RenderMode.InteractiveServer);
            builder.CloseComponent();
            builder.AddMarkupContent(6, "\r\n    <script src=\"_framework/blazor.web.js\"></script>\r\n");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
