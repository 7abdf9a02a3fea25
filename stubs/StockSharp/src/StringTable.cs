// Stand-in for the obfuscator's string table that the assemblies read their hidden strings from (in no part): it
// decodes nothing and gives no text in their place.
public static partial class StringTable
{
	public static string ResolveString(int id)
	{
		return string.Empty;
	}
}
