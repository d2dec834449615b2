/*
 * Checks the registry helpers by passing fixed inputs to each one and comparing the result with an
 * expected value. Each theory runs once per InlineData row, and the tests share no state.
 */
namespace melterel.Tests
{
    #region Using Directives
    using Xunit;
    #endregion

    //-----------------------------------------------------------------------

    /// <summary>
    /// Tests of the helper functions
    /// </summary>
    public class HelperTests
    {
        /// <summary>
        /// Every enum member has a row, and UNKNOWN expects an empty string rather than its name.
        /// </summary>
        [Theory]
        [InlineData(RegValueType.REG_SZ, "REG_SZ")]
        [InlineData(RegValueType.REG_EXPAND_SZ, "REG_EXPAND_SZ")]
        [InlineData(RegValueType.REG_BINARY, "REG_BINARY")]
        [InlineData(RegValueType.REG_DWORD, "REG_DWORD")]
        [InlineData(RegValueType.REG_MULTI_SZ, "REG_MULTI_SZ")]
        [InlineData(RegValueType.UNKNOWN, "")]
        public void TypeNameIsGivenForEachType(RegValueType type, string expected)
        {
            Assert.Equal(expected, Helper.GetRegistryValueTypeString(type));
        }

        /// <summary>
        /// Each code gives the member with the same registry code, while 0 matches none and expects
        /// UNKNOWN.
        /// </summary>
        [Theory]
        [InlineData(1u, RegValueType.REG_SZ)]
        [InlineData(2u, RegValueType.REG_EXPAND_SZ)]
        [InlineData(3u, RegValueType.REG_BINARY)]
        [InlineData(4u, RegValueType.REG_DWORD)]
        [InlineData(7u, RegValueType.REG_MULTI_SZ)]
        [InlineData(0u, RegValueType.UNKNOWN)]
        public void TypeCodeGivesItsType(uint code, RegValueType expected)
        {
            Assert.Equal(expected, Helper.GetRegistryValueType(code));
        }

        /// <summary>
        /// Byte arrays give two-digit lowercase hex with single spaces between bytes, so 0x0A, 0xFF
        /// gives "0a ff". An empty array or null gives an empty string, and another object gives
        /// its text, so 42 gives "42".
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0x0A, 0xFF }, "0a ff")]
        [InlineData(new byte[0], "")]
        [InlineData(null, "")]
        [InlineData(42, "42")]
        public void HexDumpSpacesBytesOrGivesText(object data, string expected)
        {
            Assert.Equal(expected, Helper.HexDump(data));
        }

        /// <summary>
        /// A hive prefix and its following backslash are stripped only at the start, a bare prefix
        /// leaves an empty string, and the same text later in the path stays.
        /// </summary>
        [Theory]
        [InlineData("CMI-CreateHive{6A1C4018-979D-4291-A7DC-7AED1C75B67C}\\Software", "Software")]
        [InlineData("CMI-CreateHive{6A1C4018-979D-4291-A7DC-7AED1C75B67C}", "")]
        [InlineData("$$$PROTO.HIV\\Foo", "Foo")]
        [InlineData("$$$PROTO.HIV", "")]
        [InlineData("Foo\\$$$PROTO.HIV", "Foo\\$$$PROTO.HIV")]
        [InlineData("Foo\\CMI-CreateHive{1}", "Foo\\CMI-CreateHive{1}")]
        [InlineData("Software", "Software")]
        public void HivePrefixIsRemovedOnlyAtTheStart(string name, string expected)
        {
            Assert.Equal(expected, Helper.RemoveHivePrefix(name));
        }

        [Fact]
        public void EveryNullIsRemoved()
        {
            // The trailing null goes too, so nulls are removed rather than replaced.
            Assert.Equal("abc", Helper.ReplaceNulls("a\0b\0c\0"));
        }
    }
}
