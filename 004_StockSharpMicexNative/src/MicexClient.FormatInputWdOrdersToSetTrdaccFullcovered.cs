/*
 * Turns transaction objects into fixed-width text records, with one FormatInput overload for each
 * of seven transaction types. Each overload reads the client's Interface value. For a supported
 * interface it joins the transaction's fields in a fixed order: text fields are right-padded with
 * spaces to a set width, and numbers are zero-padded to a set digit count. The overloads share no
 * state apart from reading Interface, so they can be called in any order. Each throws
 * InvalidOperationException when the current interface has no layout for its type, and within one
 * type some interfaces append an extra field.
 */
using System;
using Ecng.Collections;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Serialization;
using MoreLinq;
using StockSharp.Localization;
using StockSharp.Logging;
using StockSharp.Messages;
using StockSharp.Micex.Native.Transactions;

namespace StockSharp.Micex.Native
{
    public partial class MicexClient : BaseLogReceiver
    {
        /// <summary>
        /// Builds the WdOrders record from Buysell, Account, Secboard, Seccode, Traderid, Firmid
        /// and Extref. It is the only overload here that maps null fields to blanks, so a field
        /// left null still takes up its full width. All ten interface constants in this file are
        /// accepted. The base layout is 1+12+4+12+12+12+12 = 65 characters, and the interfaces that
        /// append Clientcode produce 77.
        /// </summary>
        private string FormatInput(WdOrders tr)
        {
            // The string starts empty and exactly one case appends to it, so the returned value is
            // that single layout and nothing else.
            var result = string.Empty;

            // Only the listed interface constants have a layout; any other value reaches default
            // and throws, with the interface value put into the localized message.
            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIME:
                    // PadRight only pads and never truncates. A value longer than its width
                    // lengthens the record and shifts every later field, so values must fit their
                    // widths. A null field (no side, no filter) is written as blanks.
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12);
                    break;
                // This is the same 65-character layout as the case above, but each case is written
                // out separately. A change to one interface's layout must be repeated in every
                // case that is meant to match it.
                case MicexNativeConstants.Interface_LIMIT:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12);
                    break;
                // This layout appends Clientcode as a last 12-character field, giving 77
                // characters. SM_LIME, SM_LIMIT, SM_LIMITNC and SM_LIMITC_USON use the same
                // 77-character form, while SM_LIMIT2 and SM_LIMIT3 keep the 65-character form
                // without it.
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12)
                        + (tr.Clientcode ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12)
                        + (tr.Clientcode ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12)
                        + (tr.Clientcode ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT2:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT3:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMITNC:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12)
                        + (tr.Clientcode ?? string.Empty).PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMITC_USON:
                    result += (tr.Buysell.To<string>() ?? string.Empty).PadRight(1)
                        + (tr.Account ?? string.Empty).PadRight(12)
                        + (tr.Secboard ?? string.Empty).PadRight(4)
                        + (tr.Seccode ?? string.Empty).PadRight(12)
                        + (tr.Traderid ?? string.Empty).PadRight(12)
                        + (tr.Firmid ?? string.Empty).PadRight(12)
                        + (tr.Extref ?? string.Empty).PadRight(12)
                        + (tr.Clientcode ?? string.Empty).PadRight(12);
                    break;
                default:
                    // No partial record is returned; the caller gets the exception instead of a
                    // string.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }

        /// <summary>
        /// Builds the WdOrderByNumber record, which holds only the order number as 12 digits with
        /// leading zeros; for example, Orderno 4521 becomes 000000004521. The layout is the same
        /// for all ten listed interfaces. D12 sets a minimum digit count, not a maximum, so a
        /// number longer than twelve digits is written in full and makes the record longer than 12
        /// characters. A negative number also gains a leading minus sign.
        /// </summary>
        private string FormatInput(WdOrderByNumber tr)
        {
            var result = string.Empty;

            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIME:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_LIMIT:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT2:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT3:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_SM_LIMITNC:
                    result += tr.Orderno.ToString("D12");
                    break;
                case MicexNativeConstants.Interface_SM_LIMITC_USON:
                    result += tr.Orderno.ToString("D12");
                    break;
                default:
                    // Reached only for an interface value outside the ten listed constants.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }

        /// <summary>
        /// Builds the WdQuote record: a 12-digit quote number, a one-character side and a
        /// 4-character board, then security, settlement code, trader and firm at 12 characters
        /// each, 65 characters in all. Only LIME, LIMIT, LIMITNC, LIMITC_USON, SM_LIME and SM_LIMIT
        /// are accepted. SM_LIMIT2, SM_LIMIT3, SM_LIMITNC and SM_LIMITC_USON fall to the default
        /// and throw, even though the WdOrders overload accepts them.
        /// </summary>
        private string FormatInput(WdQuote tr)
        {
            var result = string.Empty;

            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIME:
                    // Unlike the WdOrders layout, the text fields are padded directly with no null
                    // fallback. A null Secboard, Seccode, Settlecode, Traderid or Firmid makes
                    // PadRight throw NullReferenceException instead of writing blanks. Padding
                    // never truncates, so each value must already fit its width for the later
                    // fields to stay at their offsets.
                    result += tr.Quoteno.ToString("D12")
                        + tr.Buysell.To<string>().PadRight(1)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12)
                        + tr.Settlecode.PadRight(12)
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMIT:
                    result += tr.Quoteno.ToString("D12")
                        + tr.Buysell.To<string>().PadRight(1)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12)
                        + tr.Settlecode.PadRight(12)
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += tr.Quoteno.ToString("D12")
                        + tr.Buysell.To<string>().PadRight(1)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12)
                        + tr.Settlecode.PadRight(12)
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += tr.Quoteno.ToString("D12")
                        + tr.Buysell.To<string>().PadRight(1)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12)
                        + tr.Settlecode.PadRight(12)
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += tr.Quoteno.ToString("D12")
                        + tr.Buysell.To<string>().PadRight(1)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12)
                        + tr.Settlecode.PadRight(12)
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += tr.Quoteno.ToString("D12")
                        + tr.Buysell.To<string>().PadRight(1)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12)
                        + tr.Settlecode.PadRight(12)
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12);
                    break;
                default:
                    // SM_LIMIT2, SM_LIMIT3, SM_LIMITNC and SM_LIMITC_USON reach this throw, along
                    // with any unknown interface value.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }

        /// <summary>
        /// Builds the WdReport record: a 12-digit report number, trader and firm at 12 characters
        /// each, then a 4-character board and a 12-character security, 52 characters in all. Here
        /// trader and firm come before board and security, the reverse of the WdQuote order, so the
        /// two layouts cannot be swapped for each other. It accepts the same six interfaces as
        /// WdQuote.
        /// </summary>
        private string FormatInput(WdReport tr)
        {
            var result = string.Empty;

            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIME:
                    // Example: with Reportno 77 and Secboard "AB", the record starts with
                    // 000000000077, and the board takes characters 37 to 40 as AB plus two spaces.
                    // A null text field throws from PadRight here as well.
                    result += tr.Reportno.ToString("D12")
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMIT:
                    result += tr.Reportno.ToString("D12")
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += tr.Reportno.ToString("D12")
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += tr.Reportno.ToString("D12")
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += tr.Reportno.ToString("D12")
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += tr.Reportno.ToString("D12")
                        + tr.Traderid.PadRight(12)
                        + tr.Firmid.PadRight(12)
                        + tr.Secboard.PadRight(4)
                        + tr.Seccode.PadRight(12);
                    break;
                default:
                    // SM_LIMIT2, SM_LIMIT3, SM_LIMITNC and SM_LIMITC_USON reach this throw, along
                    // with any unknown interface value.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }

        /// <summary>
        /// Builds the SetBankaccFullcovered record: the 12-character Bankaccid followed by the
        /// one-character Fullcoveredbuy flag, 13 characters in all. Unlike the four preceding
        /// overloads, it does not accept LIME. The seven listed interfaces share one layout.
        /// </summary>
        private string FormatInput(SetBankaccFullcovered tr)
        {
            var result = string.Empty;

            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIMIT:
                    // The flag is written as whatever To<string>() returns, padded to one
                    // character. A result longer than one character is kept whole and makes the
                    // record longer than 13 characters.
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIMITNC:
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIMITC_USON:
                    result += tr.Bankaccid.PadRight(12)
                        + tr.Fullcoveredbuy.To<string>().PadRight(1);
                    break;
                default:
                    // LIME, SM_LIMIT2 and SM_LIMIT3 reach this throw, along with any unknown
                    // interface value.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }

        /// <summary>
        /// Builds the SetHoldFclimit2 record: Trdaccid and Seccode at 12 characters each, the
        /// one-character Limit2set flag, Limit2 as 16 zero-padded digits and the one-character
        /// Allowbreach flag, 42 characters in all. It is accepted only for LIMIT, LIMITNC,
        /// LIMITC_USON, SM_LIME and SM_LIMIT.
        /// </summary>
        private string FormatInput(SetHoldFclimit2 tr)
        {
            var result = string.Empty;

            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIMIT:
                    // Limit2 takes characters 26 to 41; for example, a Limit2 of 1500 is written
                    // as 0000000000001500. Like D12, D16 pads but never cuts, and a negative value
                    // gains a minus sign, so in either case Allowbreach moves past character 42.
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Seccode.PadRight(12)
                        + tr.Limit2set.To<string>().PadRight(1)
                        + tr.Limit2.ToString("D16")
                        + tr.Allowbreach.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Seccode.PadRight(12)
                        + tr.Limit2set.To<string>().PadRight(1)
                        + tr.Limit2.ToString("D16")
                        + tr.Allowbreach.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Seccode.PadRight(12)
                        + tr.Limit2set.To<string>().PadRight(1)
                        + tr.Limit2.ToString("D16")
                        + tr.Allowbreach.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Seccode.PadRight(12)
                        + tr.Limit2set.To<string>().PadRight(1)
                        + tr.Limit2.ToString("D16")
                        + tr.Allowbreach.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Seccode.PadRight(12)
                        + tr.Limit2set.To<string>().PadRight(1)
                        + tr.Limit2.ToString("D16")
                        + tr.Allowbreach.To<string>().PadRight(1);
                    break;
                default:
                    // LIME, SM_LIMIT2, SM_LIMIT3, SM_LIMITNC and SM_LIMITC_USON reach this throw,
                    // along with any unknown interface value.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }

        /// <summary>
        /// Builds the SetTrdaccFullcovered record: the 12-character Trdaccid followed by the
        /// one-character Fullcoveredsell flag, 13 characters in all. It has the same shape as the
        /// SetBankaccFullcovered record but accepts only LIMIT, LIMITNC, LIMITC_USON, SM_LIME and
        /// SM_LIMIT. SM_LIMITNC and SM_LIMITC_USON, which that overload accepts, throw here.
        /// </summary>
        private string FormatInput(SetTrdaccFullcovered tr)
        {
            var result = string.Empty;

            switch (Interface)
            {
                case MicexNativeConstants.Interface_LIMIT:
                    // An id of "X1" becomes X1 followed by ten spaces. A null Trdaccid makes
                    // PadRight throw NullReferenceException, because there is no blank fallback.
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Fullcoveredsell.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_LIMITNC:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Fullcoveredsell.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_LIMITC_USON:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Fullcoveredsell.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIME:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Fullcoveredsell.To<string>().PadRight(1);
                    break;
                case MicexNativeConstants.Interface_SM_LIMIT:
                    result += tr.Trdaccid.PadRight(12)
                        + tr.Fullcoveredsell.To<string>().PadRight(1);
                    break;
                default:
                    // LIME, SM_LIMIT2, SM_LIMIT3, SM_LIMITNC and SM_LIMITC_USON land here along
                    // with unknown values, and this exception is the only sign that the
                    // transaction is unsupported for the current interface.
                    throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
            }

            return result;
        }
    }
}
