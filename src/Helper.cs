/*
 * Static helpers for presenting registry data: they map a raw numeric value type to a RegValueType
 * and then to its display name, render byte data as hex, strip in-memory or unflushed hive
 * prefixes from names, and drop null characters from strings. They share no state, so they can be
 * called in any order.
 */
namespace melterel
{
    #region Using Directives
    using System;
    using System.Text;
    #endregion

    //-----------------------------------------------------------------------

    /// <summary>
    /// Helper functions
    /// </summary>
    public class Helper
    {
        #region GetRegistryValueTypeString
        /// <summary>
        /// Gets a text representation of a type
        /// </summary>
        public static string GetRegistryValueTypeString(RegValueType regValueType)
        {
            // Any type not among the five named ones, UNKNOWN included, yields an empty string.
            if (regValueType == RegValueType.REG_BINARY)
                return "REG_BINARY";
            else if (regValueType == RegValueType.REG_DWORD)
                return "REG_DWORD";
            else if (regValueType == RegValueType.REG_EXPAND_SZ)
                return "REG_EXPAND_SZ";
            else if (regValueType == RegValueType.REG_MULTI_SZ)
                return "REG_MULTI_SZ";
            else if (regValueType == RegValueType.REG_SZ)
                return "REG_SZ";

            return string.Empty;
        }
        #endregion

        #region GetRegistryValueType
        /// <summary>
        /// Each case compares against the enum member's numeric value, so raw types outside these
        /// five map to UNKNOWN instead of throwing.
        /// </summary>
        public static RegValueType GetRegistryValueType(uint type)
        {
            switch (type)
            {
                case (uint)RegValueType.REG_BINARY:
                    return RegValueType.REG_BINARY;

                case (uint)RegValueType.REG_DWORD:
                    return RegValueType.REG_DWORD;

                case (uint)RegValueType.REG_EXPAND_SZ:
                    return RegValueType.REG_EXPAND_SZ;

                case (uint)RegValueType.REG_MULTI_SZ:
                    return RegValueType.REG_MULTI_SZ;

                case (uint)RegValueType.REG_SZ:
                    return RegValueType.REG_SZ;

                default:
                    return RegValueType.UNKNOWN;
            }
        }
        #endregion

        #region HexDump
        /// <summary>
        /// Provides a Hex dump of the byte array
        /// </summary>
        public static string HexDump(object data)
        {
            try
            {
                // The cast runs before the null check; a null casts without error and returns
                // empty below, while a non-byte[] object throws InvalidCastException and falls
                // back to ToString in the catch.
                byte[] value = (byte[])data;

                StringBuilder output = new StringBuilder();

                if (data == null)
                    return string.Empty;

                for (int i = 0; i < value.Length; i++)
                {
                    output.Append(value[i].ToString("x2"));

                    // Each byte becomes two lowercase hex digits with single spaces between them
                    // and no trailing space, e.g. {0x0A, 0xFF} gives "0a ff".
                    if ((i + 1) != value.Length)
                        output.Append(" ");
                }

                return output.ToString();
            }
            catch (Exception)
            {
                if (data == null)
                    return string.Empty;

                return data.ToString();
            }
        }
        #endregion

        #region RemoveHivePrefix
        public static string RemoveHivePrefix(string name)
        {
            int i = 0;

            // Is it a hive in memory?
            i = name.IndexOf("CMI-CreateHive{");
            // Only a prefix at position 0 is stripped; a match elsewhere is ignored, and a null
            // name throws.
            if (i == 0)
            {
                // Takes the first '}', then also skips the one character after it, so
                // "CMI-CreateHive{G}\Foo" becomes "Foo"; a name ending at the brace gives an empty
                // string.
                i = name.IndexOf("}");

                // In case there is a GUID only
                if ((i + 1) == name.Length)
                    return name.Substring(i + 1);
                else
                    return name.Substring(i + 2);
            }

            // Its a hive not yet flushed to disk
            i = name.IndexOf("$$$PROTO.HIV");
            if (i == 0)
            {
                // A name that is exactly the prefix becomes empty; otherwise the prefix and one
                // following character are removed.
                if (name.Length == "$$$PROTO.HIV".Length)
                    return name.Substring(i + "$$$PROTO.HIV".Length);
                else
                    return name.Substring(i + "$$$PROTO.HIV".Length + 1);
            }

            return name;
        }
        #endregion

        #region ReplaceNulls
        /// <summary>
        /// Replaces any null characters in the string
        /// </summary>
        public static string ReplaceNulls(string data)
        {
            // Removes every U+0000 character, e.g. "ab\0\0" becomes "ab"; a null string throws.
            return data.Replace("\0", string.Empty);
        }
        #endregion
    }
}
