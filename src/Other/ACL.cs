/*
 * Turns a hex-encoded binary ACL into text. AclAsString strips any hex prefix, converts the hex
 * pairs to bytes and passes them to AccessControlList. AccessControlList reads a 32-bit version,
 * eight further bytes, a 32-bit entry count, and then a principal id and a permission mask for
 * each entry. Read failures there become "Invalid ACL" in the output rather than exceptions.
 * PermissionMask separately names the flags set in a hex mask.
 */
using SPRing.Other.Flags;
using SPRing.Other.Tokens;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using static SPRing.Other.Flags.SharePointEnumerations;
using static SPRing.Other.Hex.HexManipulation;

namespace SPRing.Other
{
    class ACL
    {
        public static string AclAsString(string acl)
        {
            acl = TrimHex(acl);

            // Odd-length hex gives null here, which fails inside AccessControlList's try and
            // yields "Invalid ACL".
            byte[] aclAsByteArray = UserTokens.StringToByteArray(acl);

            StringBuilder sb = new StringBuilder();

            return AccessControlList(sb, aclAsByteArray).ToString();
        }

        public static StringBuilder AccessControlList(StringBuilder sb, byte[] acl)
        {
            try
            {
                BinaryReader readStream = new BinaryReader(new MemoryStream(acl), Encoding.UTF8);

                // Little-endian: the bytes FF FE 00 00 give the required 0xfeff.
                UInt32 aclVersion = readStream.ReadUInt32();

                if (aclVersion != 0xfeff)
                {
                    sb.AppendLine("Invalid ACL");
                    sb.AppendLine();
                    return sb;
                }

                Int64 ticks = readStream.ReadInt64();

                UInt32 aceCount = readStream.ReadUInt32();

                sb.AppendFormat("# Access Control Entries: " + aceCount);
                sb.AppendLine();

                if (aceCount <= 0)
                {
                    return sb;
                }

                // Entries are 12 bytes each; if the data ends early, the entries already appended
                // stay in front of "Invalid ACL".
                for (UInt32 ii = 0; ii < aceCount; ++ii)
                {
                    int principalId = readStream.ReadInt32();

                    string mask = Convert.ToString(readStream.ReadUInt64());

                    sb.AppendFormat("Principal ID: {0} Permission Mask: {1}", principalId, Enum.Parse(typeof(PermissionMasks), mask));
                    sb.AppendLine();
                }
            }
            catch (Exception)
            {
                sb.AppendLine("Invalid ACL");
                sb.AppendLine();
                return sb;
            }

            return sb;
        }

        public static string PermissionMask(string pMValue)
        {
            // Base 16 accepts an optional 0x prefix, and bad input throws. For 0x21 this writes
            // Mask: ViewListItems and then Mask: OpenItems.
            var pMaskUInt = Convert.ToUInt64(pMValue, 16);

            PermissionMasks pMask = (PermissionMasks)pMaskUInt;

            var sb = new StringBuilder();

            List<PermissionMasks> selectedValues = Enum.GetValues(typeof(PermissionMasks))
                .Cast<PermissionMasks>()
                .Where(value => pMask.HasFlag(value) && (value != 0 || pMask == 0)).ToList();

            foreach (var item in selectedValues)
            {
                sb.AppendFormat("Mask: {0}", item);
                sb.AppendLine();
            }


            return sb.ToString();
        }
    }
}
