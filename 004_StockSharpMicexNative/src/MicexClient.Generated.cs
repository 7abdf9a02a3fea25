/*
 * Fills MICEX table row objects from a MicexPtrReader, with two static methods for each row type.
 * One sets a single field chosen by its zero-based position; the other sets every field in a fixed
 * sequence. In each pair, case i of the switch sets the same property, with the same getter and
 * numeric argument, as the i-th statement of the full method, so the two must be edited together.
 * The getter follows the field's type: GetString, GetLong, GetInt, GetDecimal, GetDateTime, or
 * Get<T> for enums. The methods keep no state of their own and touch only the object and reader
 * passed in.
 */
using System;
using StockSharp.Micex.Native.Tables;
using StockSharp.Messages;
using StockSharp.Logging;
using Ecng.Common;
using StockSharp.Localization;

namespace StockSharp.Micex.Native
{
	partial class MicexClient
	{
		/// <summary>
		///    AllTrades.
		/// </summary>
		/// <param name="e">AllTrades.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateAllTradesNoParent(AllTrades e, int index, MicexPtrReader reader)
		{
		// Sets one AllTrades property chosen by index, valid from 0 to 17. For example, index 4
		// assigns Price from reader.GetDecimal(9) and leaves the other properties as they were.
		// Any other index, negative or 18 and above, reaches default and throws
		// ArgumentOutOfRangeException, with the index put into the localized unknown-field text.
		// Period is read with the nullable Periods? type argument, while Buysell uses non-nullable
		// BuySells.
		switch (index) {case 0: e.Tradeno = reader.GetLong(12); break;case 1: e.Tradetime = reader.GetDateTime(6); break;case 2: e.Secboard = reader.GetString(4); break;case 3: e.Seccode = reader.GetString(12); break;case 4: e.Price = reader.GetDecimal(9); break;case 5: e.Quantity = reader.GetLong(10); break;case 6: e.Value = reader.GetDecimal(16); break;case 7: e.Accruedint = reader.GetDecimal(16); break;case 8: e.Yield = reader.GetDecimal(9); break;case 9: e.Period = reader.Get<Periods?>(1); break;case 10: e.Settlecode = reader.GetString(12); break;case 11: e.Buysell = reader.Get<BuySells>(1); break;case 12: e.Reporate = reader.GetDecimal(9); break;case 13: e.Repovalue = reader.GetDecimal(16); break;case 14: e.Repo2value = reader.GetDecimal(16); break;case 15: e.Repoterm = reader.GetInt(4); break;case 16: e.Microseconds = reader.GetInt(6); break;case 17: e.Settledate = reader.GetDateTime(8); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    AllTrades.
		/// </summary>
		/// <param name="e">AllTrades.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateAllTradesFullNoParent(AllTrades e, MicexPtrReader reader)
		{
			// Reads all 18 AllTrades fields in the same order as cases 0 to 17 above, from Tradeno
			// to Settledate. Adding, removing or moving a field means changing both methods at the
			// same position, with the same getter and argument.
			e.Tradeno = reader.GetLong(12);
			e.Tradetime = reader.GetDateTime(6);
			e.Secboard = reader.GetString(4);
			e.Seccode = reader.GetString(12);
			e.Price = reader.GetDecimal(9);
			e.Quantity = reader.GetLong(10);
			e.Value = reader.GetDecimal(16);
			e.Accruedint = reader.GetDecimal(16);
			e.Yield = reader.GetDecimal(9);
			e.Period = reader.Get<Periods?>(1);
			e.Settlecode = reader.GetString(12);
			e.Buysell = reader.Get<BuySells>(1);
			e.Reporate = reader.GetDecimal(9);
			e.Repovalue = reader.GetDecimal(16);
			e.Repo2value = reader.GetDecimal(16);
			e.Repoterm = reader.GetInt(4);
			// Microseconds is a separate int next to Tradetime's DateTime, and both are read with
			// argument 6.
			e.Microseconds = reader.GetInt(6);
			e.Settledate = reader.GetDateTime(8);
		}
	
		/// <summary>
		///    Assets.
		/// </summary>
		/// <param name="e">Assets.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateAssetsNoParent(Assets e, int index, MicexPtrReader reader)
		{
		// Sets one Assets property by index, valid from 0 to 21. For example, index 6 assigns
		// Decimals through GetInt(2). Index 22, or any negative value, throws with the index in
		// the message. Cases 18 to 21 are all flags read through Get<YesNos>(1), so an index
		// mix-up among them fails silently rather than by type.
		switch (index) {case 0: e.Asset = reader.GetString(12); break;case 1: e.Name = reader.GetString(30); break;case 2: e.Shortname = reader.GetString(10); break;case 3: e.Latname = reader.GetString(30); break;case 4: e.Rc = reader.GetDecimal(16); break;case 5: e.Rcrub = reader.GetDecimal(16); break;case 6: e.Decimals = reader.GetInt(2); break;case 7: e.RtlRub = reader.GetDecimal(16); break;case 8: e.RthRub = reader.GetDecimal(16); break;case 9: e.LimitEndRub = reader.GetDecimal(16); break;case 10: e.Lrate = reader.GetDecimal(16); break;case 11: e.Crate = reader.GetDecimal(16); break;case 12: e.Hrate = reader.GetDecimal(16); break;case 13: e.Lpenrate = reader.GetDecimal(16); break;case 14: e.Hpenrate = reader.GetDecimal(16); break;case 15: e.Repodiscount = reader.GetDecimal(6); break;case 16: e.DiscountL = reader.GetDecimal(6); break;case 17: e.DiscountH = reader.GetDecimal(6); break;case 18: e.Collateral = reader.Get<YesNos>(1); break;case 19: e.Gfuse = reader.Get<YesNos>(1); break;case 20: e.Sfuse = reader.Get<YesNos>(1); break;case 21: e.Iscurr = reader.Get<YesNos>(1); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Assets.
		/// </summary>
		/// <param name="e">Assets.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateAssetsFullNoParent(Assets e, MicexPtrReader reader)
		{
			// Reads the 22 Assets fields in case order, Asset first and Iscurr last. This must
			// stay aligned with the switch in UpdateAssetsNoParent.
			e.Asset = reader.GetString(12);
			e.Name = reader.GetString(30);
			e.Shortname = reader.GetString(10);
			e.Latname = reader.GetString(30);
			e.Rc = reader.GetDecimal(16);
			e.Rcrub = reader.GetDecimal(16);
			e.Decimals = reader.GetInt(2);
			e.RtlRub = reader.GetDecimal(16);
			e.RthRub = reader.GetDecimal(16);
			e.LimitEndRub = reader.GetDecimal(16);
			e.Lrate = reader.GetDecimal(16);
			e.Crate = reader.GetDecimal(16);
			e.Hrate = reader.GetDecimal(16);
			e.Lpenrate = reader.GetDecimal(16);
			e.Hpenrate = reader.GetDecimal(16);
			// Repodiscount, DiscountL and DiscountH are decimals read with argument 6, not the 16
			// used by the rate and ruble fields above them.
			e.Repodiscount = reader.GetDecimal(6);
			e.DiscountL = reader.GetDecimal(6);
			e.DiscountH = reader.GetDecimal(6);
			e.Collateral = reader.Get<YesNos>(1);
			e.Gfuse = reader.Get<YesNos>(1);
			e.Sfuse = reader.Get<YesNos>(1);
			e.Iscurr = reader.Get<YesNos>(1);
		}
	
		/// <summary>
		///    Auctstats.
		/// </summary>
		/// <param name="e">Auctstats.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateAuctstatsNoParent(Auctstats e, int index, MicexPtrReader reader)
		{
		// Sets one Auctstats property by index, valid from 0 to 15. Period comes first here at
		// index 0, whereas in AllTrades it sits at index 9. Index 9 here assigns Numtrades via
		// GetInt(9), and index 16 throws. Cases 13 to 15 read their indicators as strings with
		// GetString(1), not as enums.
		switch (index) {case 0: e.Period = reader.Get<Periods?>(1); break;case 1: e.Secboard = reader.GetString(4); break;case 2: e.Seccode = reader.GetString(12); break;case 3: e.Plannedtime = reader.GetDateTime(6); break;case 4: e.Starttime = reader.GetDateTime(6); break;case 5: e.Endtime = reader.GetDateTime(6); break;case 6: e.Auctprice = reader.GetDecimal(9); break;case 7: e.Value = reader.GetDecimal(16); break;case 8: e.Volume = reader.GetLong(16); break;case 9: e.Numtrades = reader.GetInt(9); break;case 10: e.Imbalance = reader.GetLong(16); break;case 11: e.Marketvolb = reader.GetLong(16); break;case 12: e.Marketvols = reader.GetLong(16); break;case 13: e.Dpvalindicatorbuy = reader.GetString(1); break;case 14: e.Dpvalindicatorsell = reader.GetString(1); break;case 15: e.Dporderindicator = reader.GetString(1); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Auctstats.
		/// </summary>
		/// <param name="e">Auctstats.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateAuctstatsFullNoParent(Auctstats e, MicexPtrReader reader)
		{
			// Reads the 16 Auctstats fields in case order. Secboard through Endtime appear here at
			// positions 1 to 5 and in Dpauctions at positions 0 to 4, with the same getters and
			// arguments.
			e.Period = reader.Get<Periods?>(1);
			e.Secboard = reader.GetString(4);
			e.Seccode = reader.GetString(12);
			e.Plannedtime = reader.GetDateTime(6);
			e.Starttime = reader.GetDateTime(6);
			e.Endtime = reader.GetDateTime(6);
			e.Auctprice = reader.GetDecimal(9);
			e.Value = reader.GetDecimal(16);
			e.Volume = reader.GetLong(16);
			e.Numtrades = reader.GetInt(9);
			e.Imbalance = reader.GetLong(16);
			e.Marketvolb = reader.GetLong(16);
			e.Marketvols = reader.GetLong(16);
			e.Dpvalindicatorbuy = reader.GetString(1);
			e.Dpvalindicatorsell = reader.GetString(1);
			e.Dporderindicator = reader.GetString(1);
		}
	
		/// <summary>
		///    Bank.
		/// </summary>
		/// <param name="e">Bank.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBankNoParent(Bank e, int index, MicexPtrReader reader)
		{
		// Sets one of the three Bank properties by index 0 to 2. Index 2 assigns Bankname from
		// GetString(120), and index 3 or any negative index throws.
		switch (index) {case 0: e.Bankid = reader.GetString(12); break;case 1: e.Shortname = reader.GetString(12); break;case 2: e.Bankname = reader.GetString(120); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Bank.
		/// </summary>
		/// <param name="e">Bank.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBankFullNoParent(Bank e, MicexPtrReader reader)
		{
			// Reads Bankid, Shortname and Bankname in case order, matching UpdateBankNoParent.
			e.Bankid = reader.GetString(12);
			e.Shortname = reader.GetString(12);
			e.Bankname = reader.GetString(120);
		}
	
		/// <summary>
		///    Bankacc.
		/// </summary>
		/// <param name="e">Bankacc.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBankaccNoParent(Bankacc e, int index, MicexPtrReader reader)
		{
		// Sets one Bankacc property by index, valid from 0 to 10. Three different enum types are
		// read here, YesNos, Statuses and BankAccTypes, each with argument 1. For example, index 4
		// assigns Status and index 10 assigns Bankacctype. Index 11 throws.
		switch (index) {case 0: e.Bankaccid = reader.GetString(12); break;case 1: e.Firmid = reader.GetString(12); break;case 2: e.Description = reader.GetString(30); break;case 3: e.Defaulter = reader.Get<YesNos>(1); break;case 4: e.Status = reader.Get<Statuses>(1); break;case 5: e.Fullcoveredbuy = reader.Get<YesNos>(1); break;case 6: e.Clearingfirmid = reader.GetString(12); break;case 7: e.Clearingbankaccid = reader.GetString(12); break;case 8: e.Details = reader.GetString(20); break;case 9: e.Subdetails = reader.GetString(20); break;case 10: e.Bankacctype = reader.Get<BankAccTypes>(1); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Bankacc.
		/// </summary>
		/// <param name="e">Bankacc.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBankaccFullNoParent(Bankacc e, MicexPtrReader reader)
		{
			// Reads the 11 Bankacc fields in case order, Bankaccid first and Bankacctype last.
			e.Bankaccid = reader.GetString(12);
			e.Firmid = reader.GetString(12);
			e.Description = reader.GetString(30);
			e.Defaulter = reader.Get<YesNos>(1);
			e.Status = reader.Get<Statuses>(1);
			e.Fullcoveredbuy = reader.Get<YesNos>(1);
			e.Clearingfirmid = reader.GetString(12);
			e.Clearingbankaccid = reader.GetString(12);
			e.Details = reader.GetString(20);
			e.Subdetails = reader.GetString(20);
			e.Bankacctype = reader.Get<BankAccTypes>(1);
		}
	
		/// <summary>
		///    Bankuse.
		/// </summary>
		/// <param name="e">Bankuse.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBankuseNoParent(Bankuse e, int index, MicexPtrReader reader)
		{
		// Sets one Bankuse property by index, valid from 0 to 6. Every field is a string, so only
		// the argument differs. For example, index 3 assigns Realaccount with GetString(120) and
		// index 5 assigns Currcode with GetString(4). Index 7 throws.
		switch (index) {case 0: e.Bankaccid = reader.GetString(12); break;case 1: e.Firmid = reader.GetString(12); break;case 2: e.Bankid = reader.GetString(12); break;case 3: e.Realaccount = reader.GetString(120); break;case 4: e.Description = reader.GetString(30); break;case 5: e.Currcode = reader.GetString(4); break;case 6: e.Nccrealaccount = reader.GetString(20); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Bankuse.
		/// </summary>
		/// <param name="e">Bankuse.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBankuseFullNoParent(Bankuse e, MicexPtrReader reader)
		{
			// Reads the seven Bankuse fields in case order. Like the switch, this uses only
			// GetString.
			e.Bankaccid = reader.GetString(12);
			e.Firmid = reader.GetString(12);
			e.Bankid = reader.GetString(12);
			e.Realaccount = reader.GetString(120);
			e.Description = reader.GetString(30);
			e.Currcode = reader.GetString(4);
			e.Nccrealaccount = reader.GetString(20);
		}
	
		/// <summary>
		///    Bcmessages.
		/// </summary>
		/// <param name="e">Bcmessages.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBcmessagesNoParent(Bcmessages e, int index, MicexPtrReader reader)
		{
		// Sets one Bcmessages property by index, valid from 0 to 3. Urgency uses the nullable
		// Urgencys? type argument. Msgtime is read with GetString(8), not GetDateTime, so it stays
		// text. Index 4 throws.
		switch (index) {case 0: e.Urgency = reader.Get<Urgencys?>(1); break;case 1: e.Fromuser = reader.GetString(12); break;case 2: e.Msgtime = reader.GetString(8); break;case 3: e.Msgtext = reader.GetString(256); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Bcmessages.
		/// </summary>
		/// <param name="e">Bcmessages.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBcmessagesFullNoParent(Bcmessages e, MicexPtrReader reader)
		{
			// Reads Urgency, Fromuser, Msgtime and Msgtext in case order. Msgtext has the widest
			// argument in this file, 256.
			e.Urgency = reader.Get<Urgencys?>(1);
			e.Fromuser = reader.GetString(12);
			e.Msgtime = reader.GetString(8);
			e.Msgtext = reader.GetString(256);
		}
	
		/// <summary>
		///    Boards.
		/// </summary>
		/// <param name="e">Boards.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBoardsNoParent(Boards e, int index, MicexPtrReader reader)
		{
		// Sets one Boards property by index, valid from 0 to 5. Index 2 assigns Status through
		// Get<Statuses>(1), and the rest are strings. Index 6 throws.
		switch (index) {case 0: e.Boardid = reader.GetString(4); break;case 1: e.Boardname = reader.GetString(30); break;case 2: e.Status = reader.Get<Statuses>(1); break;case 3: e.Currcode = reader.GetString(4); break;case 4: e.Marketid = reader.GetString(4); break;case 5: e.Latname = reader.GetString(30); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Boards.
		/// </summary>
		/// <param name="e">Boards.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateBoardsFullNoParent(Boards e, MicexPtrReader reader)
		{
			// Reads the six Boards fields in case order, Boardid first and Latname last.
			e.Boardid = reader.GetString(4);
			e.Boardname = reader.GetString(30);
			e.Status = reader.Get<Statuses>(1);
			e.Currcode = reader.GetString(4);
			e.Marketid = reader.GetString(4);
			e.Latname = reader.GetString(30);
		}
	
		/// <summary>
		///    Clientcodes.
		/// </summary>
		/// <param name="e">Clientcodes.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateClientcodesNoParent(Clientcodes e, int index, MicexPtrReader reader)
		{
		// Sets one Clientcodes property by index, valid from 0 to 3. All four are strings, for
		// example index 2 assigns Clienttype via GetString(2). Index 4 throws.
		switch (index) {case 0: e.Clientcode = reader.GetString(12); break;case 1: e.Details = reader.GetString(20); break;case 2: e.Clienttype = reader.GetString(2); break;case 3: e.Subdetails = reader.GetString(20); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Clientcodes.
		/// </summary>
		/// <param name="e">Clientcodes.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateClientcodesFullNoParent(Clientcodes e, MicexPtrReader reader)
		{
			// Reads the four Clientcodes fields in case order, matching UpdateClientcodesNoParent.
			e.Clientcode = reader.GetString(12);
			e.Details = reader.GetString(20);
			e.Clienttype = reader.GetString(2);
			e.Subdetails = reader.GetString(20);
		}
	
		/// <summary>
		///    Currency.
		/// </summary>
		/// <param name="e">Currency.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateCurrencyNoParent(Currency e, int index, MicexPtrReader reader)
		{
		// Sets one Currency property by index, valid from 0 to 3. Crossrate at index 2 is read as
		// a string with GetString(10), not as a decimal. Index 4 throws.
		switch (index) {case 0: e.Currcode = reader.GetString(4); break;case 1: e.Currencyname = reader.GetString(30); break;case 2: e.Crossrate = reader.GetString(10); break;case 3: e.Asset = reader.GetString(12); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Currency.
		/// </summary>
		/// <param name="e">Currency.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateCurrencyFullNoParent(Currency e, MicexPtrReader reader)
		{
			// Reads the four Currency fields in case order, Currcode first and Asset last.
			e.Currcode = reader.GetString(4);
			e.Currencyname = reader.GetString(30);
			e.Crossrate = reader.GetString(10);
			e.Asset = reader.GetString(12);
		}
	
		/// <summary>
		///    Dpauctions.
		/// </summary>
		/// <param name="e">Dpauctions.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateDpauctionsNoParent(Dpauctions e, int index, MicexPtrReader reader)
		{
		// Sets one Dpauctions property by index, valid from 0 to 11. The four price fields at 5 to
		// 8 use GetDecimal(9). Volume at 10 uses GetLong(16) and Numtrades at 11 uses GetInt(9).
		// Index 12 throws.
		switch (index) {case 0: e.Secboard = reader.GetString(4); break;case 1: e.Seccode = reader.GetString(12); break;case 2: e.Plannedtime = reader.GetDateTime(6); break;case 3: e.Starttime = reader.GetDateTime(6); break;case 4: e.Endtime = reader.GetDateTime(6); break;case 5: e.Lcurrentprice = reader.GetDecimal(9); break;case 6: e.Priceboundup = reader.GetDecimal(9); break;case 7: e.Pricebounddown = reader.GetDecimal(9); break;case 8: e.Auctprice = reader.GetDecimal(9); break;case 9: e.Value = reader.GetDecimal(16); break;case 10: e.Volume = reader.GetLong(16); break;case 11: e.Numtrades = reader.GetInt(9); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    Dpauctions.
		/// </summary>
		/// <param name="e">Dpauctions.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateDpauctionsFullNoParent(Dpauctions e, MicexPtrReader reader)
		{
			// Reads the 12 Dpauctions fields in case order. Secboard through Endtime match
			// Auctstats positions 1 to 5, and Auctprice through Numtrades match Auctstats
			// positions 6 to 9.
			e.Secboard = reader.GetString(4);
			e.Seccode = reader.GetString(12);
			e.Plannedtime = reader.GetDateTime(6);
			e.Starttime = reader.GetDateTime(6);
			e.Endtime = reader.GetDateTime(6);
			e.Lcurrentprice = reader.GetDecimal(9);
			e.Priceboundup = reader.GetDecimal(9);
			e.Pricebounddown = reader.GetDecimal(9);
			e.Auctprice = reader.GetDecimal(9);
			e.Value = reader.GetDecimal(16);
			e.Volume = reader.GetLong(16);
			e.Numtrades = reader.GetInt(9);
		}
	
		/// <summary>
		///    ExtMmstats.
		/// </summary>
		/// <param name="e">ExtMmstats.</param>
		/// <param name="index">Index.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateExtMmstatsNoParent(ExtMmstats e, int index, MicexPtrReader reader)
		{
		// Sets one ExtMmstats property by index, valid from 0 to 51, the longest switch here. For
		// example, index 21 assigns Minkeeptime via GetDateTime(6), index 40 assigns Quotetype
		// with the nullable MMQuoteTypes? type argument, and index 46 assigns Processed through
		// Get<YesNos>(1). Index 52, or any negative value, throws with the index in the message.
		switch (index) {case 0: e.Firmid = reader.GetString(12); break;case 1: e.Secboard = reader.GetString(4); break;case 2: e.Seccode = reader.GetString(12); break;case 3: e.Mmid = reader.GetString(12); break;case 4: e.Parentmmid = reader.GetString(12); break;case 5: e.Trdaccid = reader.GetString(12); break;case 6: e.Clientcode = reader.GetString(12); break;case 7: e.Schemaname = reader.GetString(20); break;case 8: e.Agreement = reader.GetString(12); break;case 9: e.Agreementdate = reader.GetDateTime(8); break;case 10: e.Minspreadvolumebuy = reader.GetLong(10); break;case 11: e.Minspreadvaluebuy = reader.GetDecimal(16); break;case 12: e.Minspreadvolumesell = reader.GetLong(10); break;case 13: e.Minspreadvaluesell = reader.GetDecimal(16); break;case 14: e.Maxtradesvolume = reader.GetLong(10); break;case 15: e.Maxtradesvalue = reader.GetDecimal(16); break;case 16: e.Minpassivetradesvalue = reader.GetDecimal(16); break;case 17: e.Maxspreadperc = reader.GetDecimal(8); break;case 18: e.Maxspreadperc1 = reader.GetDecimal(8); break;case 19: e.Maxspreadperc2 = reader.GetDecimal(8); break;case 20: e.Maxspreadprice = reader.GetDecimal(9); break;case 21: e.Minkeeptime = reader.GetDateTime(6); break;case 22: e.Minkeeppercent = reader.GetDecimal(9); break;case 23: e.Currentspreadperc = reader.GetDecimal(8); break;case 24: e.Currentspreadperc1 = reader.GetDecimal(8); break;case 25: e.Currentspreadperc2 = reader.GetDecimal(8); break;case 26: e.Currentspreadprice = reader.GetDecimal(9); break;case 27: e.Currentminbuyprice = reader.GetDecimal(9); break;case 28: e.Currentmaxsellprice = reader.GetDecimal(9); break;case 29: e.Totalbuyvolume = reader.GetLong(10); break;case 30: e.Totalsellvolume = reader.GetLong(10); break;case 31: e.Publicprice = reader.GetDecimal(9); break;case 32: e.Totalbreachtime = reader.GetDateTime(6); break;case 33: e.Totalkeeptime = reader.GetDateTime(6); break;case 34: e.Totalkeeptime1 = reader.GetDateTime(6); break;case 35: e.Totalkeeptime2 = reader.GetDateTime(6); break;case 36: e.Facttradesvolume = reader.GetLong(10); break;case 37: e.Facttradesvalue = reader.GetDecimal(16); break;case 38: e.Factpassivetradesvolume = reader.GetLong(10); break;case 39: e.Factpassivetradesvalue = reader.GetDecimal(16); break;case 40: e.Quotetype = reader.Get<MMQuoteTypes?>(1); break;case 41: e.Factkeeppercent = reader.GetDecimal(9); break;case 42: e.Factkeeppercent1 = reader.GetDecimal(9); break;case 43: e.Factkeeppercent2 = reader.GetDecimal(9); break;case 44: e.Leftkeeptime = reader.GetDateTime(6); break;case 45: e.Updatetime = reader.GetDateTime(6); break;case 46: e.Processed = reader.Get<YesNos>(1); break;case 47: e.Indicator1 = reader.GetDecimal(6); break;case 48: e.Indicator2 = reader.GetDecimal(6); break;case 49: e.Indicator3 = reader.GetDecimal(6); break;case 50: e.Minshareissues = reader.GetInt(4); break;case 51: e.Completeshareissues = reader.GetInt(4); break;default:
			throw new ArgumentOutOfRangeException("index", StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}

		/// <summary>
		///    ExtMmstats.
		/// </summary>
		/// <param name="e">ExtMmstats.</param>
		/// <param name="reader">Micex polymorphic reader.</param>
		private static void UpdateExtMmstatsFullNoParent(ExtMmstats e, MicexPtrReader reader)
		{
			// Reads all 52 ExtMmstats fields in case order, Firmid first and Completeshareissues
			// last. Because the list is long, check any change against the case number of the same
			// field in the switch.
			e.Firmid = reader.GetString(12);
			e.Secboard = reader.GetString(4);
			e.Seccode = reader.GetString(12);
			e.Mmid = reader.GetString(12);
			e.Parentmmid = reader.GetString(12);
			e.Trdaccid = reader.GetString(12);
			e.Clientcode = reader.GetString(12);
			e.Schemaname = reader.GetString(20);
			e.Agreement = reader.GetString(12);
			e.Agreementdate = reader.GetDateTime(8);
			// Volume fields use GetLong(10) and value fields use GetDecimal(16). The buy and sell
			// pairs alternate volume then value.
			e.Minspreadvolumebuy = reader.GetLong(10);
			e.Minspreadvaluebuy = reader.GetDecimal(16);
			e.Minspreadvolumesell = reader.GetLong(10);
			e.Minspreadvaluesell = reader.GetDecimal(16);
			e.Maxtradesvolume = reader.GetLong(10);
			e.Maxtradesvalue = reader.GetDecimal(16);
			e.Minpassivetradesvalue = reader.GetDecimal(16);
			// The Maxspreadperc fields here and the Currentspreadperc fields below are read with
			// argument 8. Spread prices and other price fields use 9.
			e.Maxspreadperc = reader.GetDecimal(8);
			e.Maxspreadperc1 = reader.GetDecimal(8);
			e.Maxspreadperc2 = reader.GetDecimal(8);
			e.Maxspreadprice = reader.GetDecimal(9);
			e.Minkeeptime = reader.GetDateTime(6);
			e.Minkeeppercent = reader.GetDecimal(9);
			e.Currentspreadperc = reader.GetDecimal(8);
			e.Currentspreadperc1 = reader.GetDecimal(8);
			e.Currentspreadperc2 = reader.GetDecimal(8);
			e.Currentspreadprice = reader.GetDecimal(9);
			e.Currentminbuyprice = reader.GetDecimal(9);
			e.Currentmaxsellprice = reader.GetDecimal(9);
			e.Totalbuyvolume = reader.GetLong(10);
			e.Totalsellvolume = reader.GetLong(10);
			e.Publicprice = reader.GetDecimal(9);
			// Totalbreachtime and the three Totalkeeptime fields use GetDateTime(6), the same
			// getter as Minkeeptime and Leftkeeptime.
			e.Totalbreachtime = reader.GetDateTime(6);
			e.Totalkeeptime = reader.GetDateTime(6);
			e.Totalkeeptime1 = reader.GetDateTime(6);
			e.Totalkeeptime2 = reader.GetDateTime(6);
			e.Facttradesvolume = reader.GetLong(10);
			e.Facttradesvalue = reader.GetDecimal(16);
			e.Factpassivetradesvolume = reader.GetLong(10);
			e.Factpassivetradesvalue = reader.GetDecimal(16);
			// Quotetype is the only nullable enum in ExtMmstats. Processed, a few fields further
			// on, uses non-nullable YesNos.
			e.Quotetype = reader.Get<MMQuoteTypes?>(1);
			e.Factkeeppercent = reader.GetDecimal(9);
			e.Factkeeppercent1 = reader.GetDecimal(9);
			e.Factkeeppercent2 = reader.GetDecimal(9);
			e.Leftkeeptime = reader.GetDateTime(6);
			e.Updatetime = reader.GetDateTime(6);
			e.Processed = reader.Get<YesNos>(1);
			// The three indicators use GetDecimal(6), and the two share-issue counts after them
			// use GetInt(4).
			e.Indicator1 = reader.GetDecimal(6);
			e.Indicator2 = reader.GetDecimal(6);
			e.Indicator3 = reader.GetDecimal(6);
			e.Minshareissues = reader.GetInt(4);
			e.Completeshareissues = reader.GetInt(4);
		}
	}
}
