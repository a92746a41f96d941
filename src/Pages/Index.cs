/*
 * Blazor page at the site root that renders a fixed introduction to the decoder pages.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace SPRing.Pages
{
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Says values may be typed as 0x1 or 1, matching the two branches of the pages'
        /// ProcessMask; uppercase 0X is not accepted there.
        /// </summary>
        private const string Content =
            "<div class=\"container\" style=\"center-text\">\r\n    <br>\r\n    <br>\r\n    <p class=\"lead\">\r\n" +
            "        This site is to help SharePoint Administrators decode certain values presented in ULS logs as well as SharePoint's Content Databases.<br>\r\n" +
            "        <br>\r\n" +
            "        The <a href=\"https://support.microsoft.com/help/841057/\">standard advise regarding querying</a> Content Databases applies. \r\n" +
            "        Example queries are appended with the <code>(NoLock)</code> hint, but that's not bulletproof.<br><br>\r\n\r\n" +
            "        Choose the type of mask to decode from the above menu. Values may be inputted in hexidecimal format, <code>0x1</code>, or integer format, <code>1</code>.<br><br>\r\n\r\n" +
            "        Each tab has a description of how to find the value of the mask.\r\n" +
            "        </p>\r\n</div>";

        /// <summary>
        /// AddMarkupContent inserts Content as raw HTML, not encoded text, under sequence number 0.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, Content);
        }
    }
}
