// Stand-in for Ecng.Common's StringHelper: string extensions.
namespace Ecng.Common
{
	public static partial class StringHelper
	{
		public static string Put(this string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}
}
