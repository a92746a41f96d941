/*
 * Unit tests for the decoding helpers. ACL blobs are built in memory and passed back as hex, and a
 * deflated field list is built behind a header. Tables of inputs fix how hex strings are trimmed,
 * prefixed, validated and converted to bytes, and how numbers are detected.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using SPRing.Other;
using SPRing.Other.Hex;
using SPRing.Other.LD;
using SPRing.Other.NumberDetect;
using SPRing.Other.S2B;
using SPRing.Other.Tokens;
using Xunit;

namespace SPRing.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// An ACL blob: version, ticks, entry count, then a principal and a mask per entry.
        /// </summary>
        private static string AclHex(uint version, params (int principal, ulong mask)[] entries)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(version);
            // The ticks change on every run, yet the expected ACL text never contains them, so the
            // decoder's output must not depend on this field.
            writer.Write(DateTime.UtcNow.Ticks);
            writer.Write((uint)entries.Length);
            foreach (var (principal, mask) in entries)
            {
                writer.Write(principal);
                writer.Write(mask);
            }
            // Convert.ToHexString yields uppercase digits with no prefix, so callers add "0x"
            // where they want it.
            return Convert.ToHexString(stream.ToArray());
        }

        [Fact]
        public void AclAsStringListsEntriesAndRejectsBadInput()
        {
            string nl = Environment.NewLine;

            Assert.Equal(
                "# Access Control Entries: 2" + nl +
                "Principal ID: 3 Permission Mask: ViewListItems, AddListItems" + nl +
                "Principal ID: -1 Permission Mask: EmptyMask" + nl,
                ACL.AclAsString("0x" + AclHex(0xfeff, (3, 3), (-1, 0))));
            // A blob with the same layout but version 0xfefe instead of 0xfeff is rejected, as is
            // a hex string too short to hold the 16-byte header.
            Assert.Equal("Invalid ACL" + nl + nl, ACL.AclAsString(AclHex(0xfefe, (3, 3))));
            Assert.Equal("Invalid ACL" + nl + nl, ACL.AclAsString("0xABC"));
        }

        [Fact]
        public void PermissionMaskListsEachSetMask()
        {
            string nl = Environment.NewLine;

            Assert.Equal("Mask: AddAndCustomizePages" + nl, ACL.PermissionMask("0x00040000"));
        }

        [Fact]
        public void ListFieldsInflatesDataAfterTheHeader()
        {
            const string fields = "<FieldRef Name=\"Title\" />";
            var compressed = new MemoryStream();
            // Fourteen zero bytes come before the raw deflate data, so the assertion holds only if
            // ListFields skips exactly that header before inflating.
            compressed.Write(new byte[14]);
            // leaveOpen keeps the MemoryStream usable after the DeflateStream is disposed, and
            // disposing it flushes the final compressed block.
            using (var deflate = new DeflateStream(compressed, CompressionMode.Compress, true))
            {
                deflate.Write(Encoding.UTF8.GetBytes(fields));
            }

            Assert.Equal(fields, new ListData().ListFields("0x" + Convert.ToHexString(compressed.ToArray())));
        }

        [Theory]
        [InlineData("0x0AFF", "0AFF", "0x0AFF", true, new byte[] { 0x0A, 0xFF })]
        [InlineData("0XAB", "AB", "0x0XAB", false, new byte[] { 0xAB })]
        [InlineData("xab1", "ab1", "0xxab1", false, null)]
        [InlineData("", "", "", false, new byte[0])]
        public void HexRules(string input, string trimmed, string prefixed, bool valid, byte[] bytes)
        {
            Assert.Equal(trimmed, HexManipulation.TrimHex(input));
            Assert.Equal(prefixed, HexManipulation.PrefixHex(input));
            Assert.Equal(valid, HexManipulation.ValidateHex(input));
            Assert.Equal(bytes, UserTokens.StringToByteArray(trimmed));
            Assert.Equal(Encoding.Unicode.GetBytes(input), S2BArray.StringToByteArray(input));
        }

        [Theory]
        [InlineData("123", true, false)]
        [InlineData("0x10", true, true)]
        [InlineData("0xFF", false, true)]
        [InlineData("10x0", false, true)]
        public void NumberRules(string input, bool decimalDigits, bool hasHexPrefix)
        {
            Assert.Equal(decimalDigits, Detect.ParseRegex(input));
            Assert.Equal(hasHexPrefix, Detect.HexNumber(input));
        }
    }
}
