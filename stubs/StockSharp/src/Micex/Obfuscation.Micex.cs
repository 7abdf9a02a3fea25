// Stand-in for the obfuscator's string lookups that part 004 reads (StringTable.Get, ax.gu): they decode nothing and give no text in their place.
public static partial class StringTable
{
	public static string Get(int id)
	{
		return string.Empty;
	}
}

public static partial class ax
{
	public static string gu(int id)
	{
		return string.Empty;
	}
}
