// Stand-in for Ecng.Common's StringHelper: IsEmpty, which parts 002 and 003 call.
namespace Ecng.Common
{
	public static partial class StringHelper
	{
		public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);
	}
}
