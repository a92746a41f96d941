/*
 * Blazor page at /permissions that names the PermissionMasks flags in a mask, such as the values
 * in the ULS message shown in Description. BuildRenderTree draws the description, an input bound
 * to hValue and a Decode button whose click runs ProcessMask. That method normalises the text,
 * parses it as decimal or 0x-prefixed hex and writes the matching members into hResult, one per
 * line. The component then re-renders to show hResult in a pre block. Input of any length reaches
 * the parser, where values beyond 64 bits fail.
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
    [Route("/permissions")]
    public class Permissions : ComponentBase
    {
        private const string PageStyle =
            "<style>\r\n    html, body, .container-table {\r\n        height: 100%;\r\n    }\r\n\r\n" +
            "    .container-table {\r\n        display: table;\r\n    }\r\n\r\n" +
            "    .vertical-center-row {\r\n        display: table-cell;\r\n        vertical-align: middle;\r\n    }\r\n</style>\r\n";

        /// <summary>
        /// For the sample message, 0x00040000 is 262144 and decodes to AddAndCustomizePages, while
        /// 0x00000000 decodes to EmptyMask alone.
        /// </summary>
        private const string Description =
            "<p>\r\n                  Permission masks can be found in the ULS logs. Use the following Message from ULS to help find a Permission Mask entry for decoding.\r\n\r\n" +
            "<pre>\r\nPermissionMask check failed for {GUID}. Asking for 0x00040000, have 0x00000000\r\n</pre>\r\n              </p>\r\n        ";

        /// <summary>
        /// Reused output buffer, cleared after each successful decode; failure paths return before
        /// writing to it.
        /// </summary>
        StringBuilder sb = new StringBuilder();
        private string hValue;
        private string hResult;

        /// <summary>
        /// Same layout and fixed sequence numbers as the EventType page; keep each number unique
        /// and increasing when changing the tree.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1>Permissions</h1>\r\n\r\n");
            builder.AddMarkupContent(1, PageStyle);

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container container-table");
            builder.AddMarkupContent(4, "\r\n    ");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row vertical-center-row");
            builder.AddMarkupContent(7, "\r\n        <br><br>\r\n              ");
            builder.AddMarkupContent(8, Description);

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "text-center col-md-4 col-md-offset-4 ");
            builder.AddMarkupContent(11, "\r\n            <br><br>\r\n            ");

            builder.OpenElement(12, "input");
            builder.AddAttribute(13, "value", BindConverter.FormatValue(hValue));
            // The binder copies the browser's text into hValue on change, and
            // SetUpdatesAttributeName ties that event to the value attribute.
            builder.AddAttribute(14, "onchange", EventCallback.Factory.CreateBinder(this, (string newValue) => hValue = newValue, hValue));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();

            builder.AddMarkupContent(15, "\r\n            <br>\r\n            ");

            builder.OpenElement(16, "button");
            builder.AddAttribute(17, "type", "submit");
            builder.AddAttribute(18, "class", "center-block");
            // Passing this as the receiver makes the component re-render after ProcessMask,
            // displaying the new hResult.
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
            // Rendered as encoded text inside the pre.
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
            // Inner whitespace goes too: "0x0004 0000" becomes "0x00040000".
            hValue = Regex.Replace(hValue, @"\s+", "");

            SharePointEnumerations.PermissionMasks mask;

            // HasFlag(0) is always true, so EmptyMask is listed only when the mask is 0.
            List<SharePointEnumerations.PermissionMasks> selectedValues = new List<SharePointEnumerations.PermissionMasks>();

            // An empty string takes this branch and fails TryParse; uppercase "0X" input also ends
            // here as Invalid Value.
            if (!hValue.StartsWith("0x"))
            {
                if (!UInt64.TryParse(hValue, out ulong number))
                {
                    this.hResult = "Invalid Value";
                    return;
                }

                mask = (SharePointEnumerations.PermissionMasks)number;

                // Decimal 262144 decodes the same as 0x40000.
                selectedValues = Enum.GetValues(typeof(SharePointEnumerations.PermissionMasks))
                    .Cast<SharePointEnumerations.PermissionMasks>()
                    .Where(value => mask.HasFlag(value) && (value != 0 || mask == 0)).ToList();
            }

            else
            {
                // Hex after the prefix, up to 16 digits; leading zeros, as in 0x00040000, are
                // allowed.
                if (!UInt64.TryParse(hValue.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out ulong value))
                {
                    this.hResult = "Invalid Value";
                    return;
                }

                mask = (SharePointEnumerations.PermissionMasks)value;

                // For 0x7FFFFFFFFFFFFFFF every nonzero member passes, FullMask included; a value
                // with only bit 63 set passes none and prints nothing.
                selectedValues = Enum.GetValues(typeof(SharePointEnumerations.PermissionMasks))
                    .Cast<SharePointEnumerations.PermissionMasks>()
                    .Where(value => mask.HasFlag(value) && (value != 0 || mask == 0)).ToList();
            }

            // Order follows Enum.GetValues, ascending by value: 0x21 prints ViewListItems and then
            // OpenItems.
            foreach(var item in selectedValues)
            {
                sb.AppendFormat("{0}", item.ToString());
                sb.AppendLine();
            }

            this.hResult = sb.ToString();
            sb.Clear();
        }
    }
}
