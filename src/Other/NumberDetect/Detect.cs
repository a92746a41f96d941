/*
 * Two quick format checks. ParseRegex accepts one digit, an optional lowercase x, then digits, so
 * "0x10" passes but "0xff" does not. HexNumber is true for "0x" anywhere in the string, even in
 * "10x".
 */
using System;
using System.Text.RegularExpressions;

namespace SPRing.Other.NumberDetect
{
    public class Detect
    {
        internal static bool ParseRegex(string value)
        {
            string pattern = @"^[0-9][x]?[0-9]*$"; // matches 0-9 ints

            if (Regex.IsMatch(value, pattern))
                return true;

            return false;
        }

        internal static bool HexNumber(string value)
        {
            if (value.Contains("0x"))
                return true;

            return false;
        }
    }
}
