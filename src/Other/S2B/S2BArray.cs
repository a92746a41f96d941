/*
 * Copies a string's UTF-16 code units into bytes, two per character in memory order, so "AB"
 * yields four bytes.
 */
using System;

namespace SPRing.Other.S2B
{
    public class S2BArray
    {
        static public byte[] StringToByteArray(string str)
        {
            var bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
