/*
 * Converts between strings and bytes; StringToByteArray is the hex decoder that ACL and ListData
 * rely on.
 */
using System;
using System.Globalization;
using System.Text;

namespace SPRing.Other.Tokens
{
    public class UserTokens
    {
        static private byte[] GetBytes(string str)
        {
            var bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Each two characters become one byte, so "0A1f" gives 0x0A, 0x1F. Odd length returns
        /// null, empty input gives an empty array, and non-hex characters throw.
        /// </summary>
        public static byte[] StringToByteArray(string value)
        {
            if (value.Length % 2 != 0) return null;

            byte[] arrBytes = new byte[value.Length / 2];
            for (int i = 0; i < value.Length; i += 2)
            {
                arrBytes[i / 2] = byte.Parse(value.Substring(i, 2), NumberStyles.HexNumber);
            }
            return arrBytes;
        }

        static string ByteArrayToString(byte[] array, Encoding encoding)
        {
            return encoding.GetString(array);
        }
    }
}
