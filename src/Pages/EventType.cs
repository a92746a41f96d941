/*
 * Blazor page at /eventtype that decodes an EventType value into the names of its flags.
 * BuildRenderTree draws a description, a text box bound to hValue and a Decode button. Clicking
 * runs ProcessMask, which normalises the input and parses it as decimal or 0x-prefixed hex. It
 * then lists every EventType member whose bits are all set and stores the lines in hResult, which
 * a pre block shows on the next render. Parse failures put "Invalid Value" in hResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using SPRing.Other.Flags;

namespace SPRing.Pages
{
    [Route("/eventtype")]
    public class EventType : ComponentBase
    {
        private const string PageStyle =
            "<style>\r\n    html, body, .container-table {\r\n        height: 100%;\r\n    }\r\n\r\n" +
            "    .container-table {\r\n        display: table;\r\n    }\r\n\r\n" +
            "    .vertical-center-row {\r\n        display: table-cell;\r\n        vertical-align: middle;\r\n    }\r\n</style>\r\n";

        private const string Description =
            "<p>\r\n            Event Types can be found in each Content Database. The following query demonstrates how to get the Event Type.\r\n\r\n" +
            "<pre>\r\nUSE [ContentDatabase]\r\nSELECT EventType FROM EventCache (NoLock)\r\n</pre>\r\n        </p>\r\n        ";

        /// <summary>
        /// Scratch buffer reused across clicks; every path that writes to it clears it after
        /// copying its text into hResult.
        /// </summary>
        StringBuilder sb = new StringBuilder();
        private string hValue;
        private string hResult;

        /// <summary>
        /// Sequence numbers are fixed literals so the renderer can match frames between renders;
        /// keep them unique and increasing when editing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1>Event Type</h1>\r\n\r\n");
            builder.AddMarkupContent(1, PageStyle);

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container container-table");
            builder.AddMarkupContent(4, "\r\n    ");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row vertical-center-row");
            builder.AddMarkupContent(7, "\r\n        <br><br>\r\n        ");
            builder.AddMarkupContent(8, Description);

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "text-center col-md-4 col-md-offset-4 ");
            builder.AddMarkupContent(11, "\r\n            <br><br>\r\n            ");

            builder.OpenElement(12, "input");
            builder.AddAttribute(13, "value", BindConverter.FormatValue(hValue));
            // The onchange binder writes the browser's text back to hValue, and
            // SetUpdatesAttributeName marks value as the attribute that this event changes.
            builder.AddAttribute(14, "onchange", EventCallback.Factory.CreateBinder(this, (string newValue) => hValue = newValue, hValue));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();

            builder.AddMarkupContent(15, "\r\n            <br>\r\n            ");

            builder.OpenElement(16, "button");
            builder.AddAttribute(17, "type", "submit");
            builder.AddAttribute(18, "class", "center-block");
            // An EventCallback bound to this component re-renders it after ProcessMask returns,
            // which is how hResult reaches the page.
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ProcessMask));
            builder.AddContent(20, "Decode");
            builder.CloseElement();

            builder.AddMarkupContent(21, "\r\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(22, "\r\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n");
            builder.CloseElement();

            builder.AddMarkupContent(24, "\r\n\r\n");

            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "container container-table");
            builder.AddMarkupContent(27, "\r\n    ");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "row vertical-center-row");
            builder.AddMarkupContent(30, "\r\n        ");
            builder.OpenElement(31, "div");
            builder.AddMarkupContent(32, "\r\n            ");
            builder.OpenElement(33, "pre");
            builder.AddAttribute(34, "style", "white-space: pre-wrap; word-break: keep-all;");
            // AddContent writes text, not markup, so hResult is HTML-encoded.
            builder.AddContent(35, hResult);
            builder.CloseElement();
            builder.AddMarkupContent(36, "\r\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(37, "\r\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(38, "\r\n");
            builder.CloseElement();
        }

        void ProcessMask()
        {
            hValue = (hValue ?? string.Empty).Trim();
            // All whitespace is removed, so "0x 1000" becomes "0x1000", which is 4096 and decodes
            // to GenericAddEvent.
            hValue = Regex.Replace(hValue, @"\s+", "");

            SharePointEnumerations.EventType mask;

            List<SharePointEnumerations.EventType> selectedValues = new List<SharePointEnumerations.EventType>();

            // Empty input and anything over 50 characters stop here.
            if (hValue == null || hValue.Length < 1 || hValue.Length > 50)
            {
                sb.AppendFormat("{0}", "Invalid Value");
                this.hResult = sb.ToString();
                sb.Clear();
                return;
            }

            // The prefix test is case-sensitive: "0X10" falls to the decimal branch and fails.
            if (!hValue.StartsWith("0x"))
            {
                // Negative numbers and values over ulong.MaxValue fail here.
                if (!UInt64.TryParse(hValue, out ulong number))
                {
                    this.hResult = "Invalid Value";
                    return;
                }

                mask = (SharePointEnumerations.EventType)number;

                // Keeps each member whose bits are all in mask, unions included; with no zero
                // member, an input of 0 yields an empty result.
                selectedValues = Enum.GetValues(typeof(SharePointEnumerations.EventType))
                    .Cast<SharePointEnumerations.EventType>()
                    .Where(value => mask.HasFlag(value)).ToList();
            }

            else
            {
                // Up to 16 hex digits fit; a bare "0x" leaves an empty string and fails.
                if (!UInt64.TryParse(hValue.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out ulong value))
                {
                    this.hResult = "Invalid Value";
                    return;
                }

                mask = (SharePointEnumerations.EventType)value;

                selectedValues = Enum.GetValues(typeof(SharePointEnumerations.EventType))
                    .Cast<SharePointEnumerations.EventType>()
                    .Where(value => mask.HasFlag(value)).ToList();
            }

            // Enum.GetValues orders by unsigned value, so 786432 prints PermissionLevelAdd,
            // RoleAssignmentAdded and then ScopeAdd.
            foreach (var item in selectedValues)
            {
                sb.AppendFormat("{0}", item.ToString().Trim());
                sb.AppendLine();
            }

            this.hResult = sb.ToString();
            sb.Clear();
        }
    }
}
