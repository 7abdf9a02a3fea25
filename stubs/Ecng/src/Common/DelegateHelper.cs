// Stand-in for Ecng.Common's DelegateHelper: invokes a handler when there is one.
namespace Ecng.Common
{
	using System;

	public static partial class DelegateHelper
	{
		public static void SafeInvoke<T1, T2>(this Action<T1, T2> handler, T1 arg1, T2 arg2)
		{
			handler?.Invoke(arg1, arg2);
		}
	}
}
