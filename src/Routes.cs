/*
 * Routes every routable component in the assembly that holds Program and renders each match
 * through a RouteView that wraps the page in MainLayout.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using SPRing.Shared;

namespace SPRing
{
    /// <summary>
    /// Routes to the pages of this assembly and lays each out in MainLayout.
    /// </summary>
    public class Routes : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(Program).Assembly);
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(3);
                found.AddAttribute(4, "RouteData", routeData);
                // DefaultLayout is only a fallback, because a page that declares its own layout
                // keeps it.
                found.AddAttribute(5, "DefaultLayout", typeof(MainLayout));
                found.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
