#:project ../src/melterel.csproj

// Calls each of the five helpers once and prints what it gives.
using melterel;

Console.WriteLine(Helper.GetRegistryValueTypeString(RegValueType.REG_DWORD));
Console.WriteLine(Helper.GetRegistryValueType(7));
Console.WriteLine(Helper.HexDump(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }));
Console.WriteLine(Helper.RemoveHivePrefix("$$$PROTO.HIV\\Software\\Example"));
Console.WriteLine(Helper.ReplaceNulls("Example\0Value\0"));
