/*
 * Gives this otherwise empty component MainLayout through the Layout attribute.
 */
using Microsoft.AspNetCore.Components;
using SPRing.Shared;

namespace SPRing.Pages
{
    [Layout(typeof(MainLayout))]
    public class _ViewImports : ComponentBase
    {
    }
}
