/*
 * Interval unit, minute or day, with -1 below the zero-based values.
 */
using System.Runtime.InteropServices;

namespace TelleRo {
	[Guid("2A92F486-3587-4856-8DA1-BF5B56224ED1")]
	public enum enumATRIntervalType
	{
		aitILG = -1,
		aitMinute = 0,
		aitDay = aitMinute + 1,
	}
}
