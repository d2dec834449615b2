namespace melterel
{
    //-----------------------------------------------------------------------

    /// <summary>
    /// Registry value types, each with the registry's own type code
    /// </summary>
    public enum RegValueType
    {
        UNKNOWN = -1,
        REG_SZ = 1,
        REG_EXPAND_SZ = 2,
        REG_BINARY = 3,
        REG_DWORD = 4,
        REG_MULTI_SZ = 7
    }
}
