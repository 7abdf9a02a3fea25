/*
 * Models one row of the table named in the Description attribute, using nullable numbers and
 * YesNos flags so a column with no value can stay null instead of reading as zero.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Sequential layout with Pack = 1 keeps members in declaration order without padding, and
	/// CharSet.Ansi marshals strings as single-byte text.
	/// </summary>
	[Description("SPECT_ACC_BALANCE_DEPO_RES")]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
	public class AccountBalance
	{
		public AccountBalance()
		{
		}

		public string Firmid { get; set; }
		public string Depaccid { get; set; }
		public string Seccode { get; set; }
		public Nullable<long> Openbal { get; set; }
		public Nullable<long> Planbal { get; set; }
		public Nullable<long> Currentpos { get; set; }
		public Nullable<long> Usqtyb { get; set; }
		public Nullable<long> Usqtys { get; set; }
		public Nullable<long> Planned { get; set; }
		public Nullable<long> Plannedposbuy { get; set; }
		public Nullable<long> Plannedpossell { get; set; }
		public string Account { get; set; }
		public string Firmuse { get; set; }
		public string Bankaccid { get; set; }
		public Nullable<long> Settlebal { get; set; }
		public Nullable<long> Limitsell { get; set; }
		public Nullable<YesNos> Limit1set { get; set; }
		public Nullable<long> Limit1 { get; set; }
		public Nullable<YesNos> Limit2set { get; set; }
		public Nullable<long> Limit2 { get; set; }
		public Nullable<long> Plannedcovered { get; set; }
	}
}
