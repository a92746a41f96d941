/*
 * Tests the whole site through an in-memory host and the two decoder pages through bUnit. The page
 * tests type values, press Decode and compare the lines of the result with the flag names expected
 * for each input.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using SPRing.Pages;
using Xunit;

namespace SPRing.Tests
{
    public class PageTests : BunitContext
    {
        /// <summary>
        /// Types the value, presses Decode and returns the result's lines.
        /// </summary>
        private static string[] Decode(IRenderedComponent<IComponent> page, string value)
        {
            page.Find("input").Change(value);
            page.Find("button").Click();
            // The result sits in the first styled pre element, and dropping empty entries keeps
            // trailing line breaks from adding blank lines.
            return page.Find("pre[style]").TextContent.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public async Task SiteServesLandingPageWithMenuAndBlazorScript()
        {
            using var factory = new WebApplicationFactory<Program>()
                .WithWebHostBuilder(host => host.UseEnvironment("Production"));
            using var client = factory.CreateClient();

            string home = await client.GetStringAsync("/");
            Assert.Contains("Choose the type of mask to decode from the above menu", home);
            Assert.Contains("href=\"eventtype\"", home);
            Assert.Contains("href=\"permissions\"", home);

            string script = await client.GetStringAsync("/_framework/blazor.web.js");
            Assert.NotEmpty(script);
        }

        [Fact]
        public void EventTypeDecodesDecimalAndHexAndRejectsBadInput()
        {
            var page = Render<EventType>();

            // 4097 is 0x1001, so it decodes to GenericAddEvent, the 0x1000 flag, plus
            // ListItemAdded for the low bit.
            Assert.Equal(new[] { "ListItemAdded", "GenericAddEvent" }, Decode(page, "4097"));
            Assert.Equal(new[] { "GenericAddEvent" }, Decode(page, "0x 1000"));
            Assert.Equal(new[] { "Invalid Value" }, Decode(page, ""));
            // This input is rejected even though all 51 characters are digits.
            Assert.Equal(new[] { "Invalid Value" }, Decode(page, new string('1', 51)));
            Assert.Equal(new[] { "Invalid Value" }, Decode(page, "0X10"));
            Assert.Equal(new[] { "Invalid Value" }, Decode(page, "0x"));
        }

        [Fact]
        public void PermissionsDecodesHexAndDecimalAndRejectsBadInput()
        {
            var page = Render<Permissions>();

            // Clicking before typing anything must yield exactly "Invalid Value", so the raw text
            // is compared without splitting.
            page.Find("button").Click();
            Assert.Equal("Invalid Value", page.Find("pre[style]").TextContent);
            Assert.Equal(new[] { "AddAndCustomizePages" }, Decode(page, "0x00040000"));
            Assert.Equal(new[] { "ViewListItems", "AddListItems" }, Decode(page, "3"));
            Assert.Equal(new[] { "Invalid Value" }, Decode(page, "-5"));
            Assert.Equal(new[] { "Invalid Value" }, Decode(page, "0xZZ"));
        }
    }
}
