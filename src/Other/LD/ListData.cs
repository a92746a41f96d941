/*
 * Decodes a hex string to bytes, skips the first 14 bytes, inflates the rest as raw deflate data
 * and returns the result read as text.
 */
using System;
using System.IO;
using System.IO.Compression;
using static SPRing.Other.Tokens.UserTokens;

namespace SPRing.Other.LD
{
    public class ListData
    {
        public string ListFields(string fields)
        {
            // will convert hex to byte[] to UTF8
            if (fields.ToUpper().StartsWith("0X"))
            {
                fields = fields.Substring(2);
            }

            if (fields.ToUpper().StartsWith("X"))
            {
                fields = fields.Substring(1);
            }

            // Odd-length hex gives null here, and the MemoryStream constructor then throws.
            var fieldBytes = StringToByteArray(fields);

            using (var compressed = new MemoryStream(fieldBytes))
            {
                for (int i = 0; i <= 13; ++i)
                {
                    compressed.ReadByte();
                }

                using var decompressed = new DeflateStream(compressed, CompressionMode.Decompress);

                using (var ms = new MemoryStream())
                {
                    decompressed.CopyTo(ms);
                    var sr = new StreamReader(ms);
                    // CopyTo leaves the position at the end; rewinding lets the reader see the
                    // inflated bytes.
                    ms.Position = 0;
                    return sr.ReadToEnd();
                }
            }

        }
    }
}
