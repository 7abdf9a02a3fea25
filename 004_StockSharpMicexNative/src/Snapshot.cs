/*
 * Pairs an unmanaged memory pointer with a length, both freely settable.
 */
namespace StockSharp.Micex.Native
{
	using System;

	public class Snapshot
	{
		public Snapshot()
		{
		}

		public IntPtr Pointer { get; set; }
		public int Length { get; set; }
	}
}
