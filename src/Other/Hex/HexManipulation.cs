/*
 * Strips, adds and checks hex prefixes on strings; TrimHex ignores case, while the other two match
 * only lowercase 0x.
 */
namespace SPRing.Other.Hex
{
    public class HexManipulation
    {
        /// <summary>
        /// Both checks run in turn, so "0xX1F" becomes "1F"; a null argument throws.
        /// </summary>
        internal static string TrimHex(string hex)
        {
            if (hex.ToUpper().StartsWith("0X"))
            {
                hex = hex.Substring(2);
            }

            if (hex.ToUpper().StartsWith("X"))
            {
                hex = hex.Substring(1);
            }

            return hex;
        }

        internal static string PrefixHex(string hValue)
        {
            if (!string.IsNullOrEmpty(hValue))
            {
                if (!hValue.StartsWith("0x"))
                {
                    return "0x" + hValue;
                }
            }
            return hValue;
        }

        /// <summary>
        /// Checks only the prefix and the length: "0x" fails, while "0xZZ" passes.
        /// </summary>
        internal static bool ValidateHex(string hValue)
        {
            if (!string.IsNullOrEmpty(hValue))
            {
                if (hValue.StartsWith("0x") && hValue.Length >= 3)
                {
                    return true;

                }
            }

            return false;
        }
    }
}
