/*
 * Renders a navigation bar with three NavLinks, to the root, eventtype and permissions, separated
 * by pipes, and places the routed page's body beneath it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace SPRing.Shared
{
    /// <summary>
    /// The menu of decoders above the page's body.
    /// </summary>
    public class MainLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "nav");

            builder.OpenComponent<NavLink>(1);
            // An empty href resolves against the base href "/" set in App, so this link targets
            // the site root.
            builder.AddAttribute(2, "href", "");
            // Under default prefix matching the empty root path would match every URL, so Home
            // would be highlighted on every page; All highlights it only at the root.
            builder.AddAttribute(3, "Match", NavLinkMatch.All);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(link => link.AddContent(5, "Home")));
            builder.CloseComponent();
            builder.AddMarkupContent(6, " | ");

            builder.OpenComponent<NavLink>(7);
            builder.AddAttribute(8, "href", "eventtype");
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(link => link.AddContent(10, "Event Type")));
            builder.CloseComponent();
            builder.AddMarkupContent(11, " | ");

            builder.OpenComponent<NavLink>(12);
            builder.AddAttribute(13, "href", "permissions");
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(link => link.AddContent(15, "Permissions")));
            builder.CloseComponent();

            builder.CloseElement();

            builder.AddContent(16, Body);
        }
    }
}
