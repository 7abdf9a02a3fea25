/*
 * Wires the client's per-data-set handler fields to the handlers for one version, chosen by an
 * exact string such as "9111" or "8006". A single method switches on that string and, in the
 * matching branch, assigns pairs of delegate fields to handler methods. One field of each pair is
 * prefixed _message and the other _stream; both handlers share a name stem and carry the label as
 * a V suffix. Branches differ in which pairs they set, from 36 pairs for "8009" to 60 for "8117"
 * and "8106". An unmatched string throws before any field changes, and fields a branch omits keep
 * their earlier values.
 */
using System;

using StockSharp.Localization;
using StockSharp.Logging;

namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
			/// <summary>
			/// Returns nothing and keeps no version value of its own, so the delegate fields are
			/// the only effect of a call. Matching uses exact ordinal string equality with no
			/// trimming or case folding, so " 9111" or "9111 " reaches the default branch and
			/// throws. A null argument matches no label, so it also ends in default, where null
			/// becomes the exception's actual value. Each branch overwrites only its own pairs, so
			/// two calls with different labels can leave a mix: fields the second branch omits
			/// still point at the first branch's handlers.
			/// </summary>
			private void Cgate(string micexVersion)
			{
				// The branch is chosen before any assignment runs, so a rejected string leaves
				// every field untouched. C# allows no fall-through between case blocks, so each
				// block ends in break and repeats its full list instead of sharing lines with a
				// neighbour. Supporting a further label means adding a whole new block whose
				// handler names carry that label's suffix. The labels are listed from the highest
				// number down, but a string switch matches by equality, so reordering the blocks
				// changes nothing.
				switch (micexVersion)
				{
					// Sets 49 pairs, 98 fields. Unlike the 9100 block it has no Bank and no
					// RmsPricerange pair, and it is the only branch that lacks both. So after
					// Cgate("9100") and then Cgate("9111"), _messageBankReceived and
					// _messageRmsPricerangeReceived still hold MessageBankReceivedV9100 and
					// MessageRmsPricerangeReceivedV9100. Every field this block does name now
					// holds its V9111 handler.
					case "9111":
						// Each assignment converts a method group to the field's delegate type, so
						// the compiler checks that the handler's parameters and return type fit
						// that field. A handler with a mismatched signature stops the build
						// instead of failing at run time. Fields come in adjacent pairs: the
						// _message field and the _stream field for one data set are set one after
						// the other, from handlers with the same stem and suffix.
						_messageAccountBalanceReceived = MessageAccountBalanceReceivedV9111;
						_streamAccountBalanceReceived = StreamAccountBalanceReceivedV9111;
						// AllTrade opens the 28 pairs that all nine branches set: AllTrade,
						// BankAcc, BankUse, Bcmessages, Boards, Clientcodes, ExtOrderbook, Firms,
						// Indexes, Markets, Negdealbook, Negdeals, Onenegdeal, Oneorder, Orders,
						// Positions, Pricemovelimit, Securities, SecSettlecode, Settlecode, Stats,
						// Tesystime, Trades, Tradetime, Trdacc, Trdtimetypes, Users and
						// UserTrdacc. Any successful call leaves each of these 56 fields pointing
						// at the chosen version's handler. Every other pair depends on the label.
						_messageAllTradeReceived = MessageAllTradeReceivedV9111;
						_streamAllTradeReceived = StreamAllTradeReceivedV9111;
						_messageAuctStatsReceived = MessageAuctStatsReceivedV9111;
						_streamAuctStatsReceived = StreamAuctStatsReceivedV9111;
						_messageBankAccReceived = MessageBankAccReceivedV9111;
						_streamBankAccReceived = StreamBankAccReceivedV9111;
						_messageBankUseReceived = MessageBankUseReceivedV9111;
						_streamBankUseReceived = StreamBankUseReceivedV9111;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV9111;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV9111;
						_messageBoardsReceived = MessageBoardsReceivedV9111;
						_streamBoardsReceived = StreamBoardsReceivedV9111;
						// The five Ccp pairs that start here (CcpHold, CcpIndicative, CcpPosn,
						// CcpPricerange and CcpSec) are set by the 9111, 9100, 8117 and 8106
						// branches only. The 8101 branch and all four 800x branches leave these
						// ten fields as they were.
						_messageCcpHoldReceived = MessageCcpHoldReceivedV9111;
						_streamCcpHoldReceived = StreamCcpHoldReceivedV9111;
						_messageCcpIndicativeReceived = MessageCcpIndicativeReceivedV9111;
						_streamCcpIndicativeReceived = StreamCcpIndicativeReceivedV9111;
						_messageCcpPosnReceived = MessageCcpPosnReceivedV9111;
						_streamCcpPosnReceived = StreamCcpPosnReceivedV9111;
						_messageCcpPricerangeReceived = MessageCcpPricerangeReceivedV9111;
						_streamCcpPricerangeReceived = StreamCcpPricerangeReceivedV9111;
						_messageCcpSecReceived = MessageCcpSecReceivedV9111;
						_streamCcpSecReceived = StreamCcpSecReceivedV9111;
						_messageClientcodesReceived = MessageClientcodesReceivedV9111;
						_streamClientcodesReceived = StreamClientcodesReceivedV9111;
						// Every branch sets exactly one of the Currency and Curr pairs, and
						// exactly one of the Instruments and Instrs pairs. Each successful call
						// therefore points one currency-style pair and one instrument-style pair
						// at the chosen version, though which field names receive them depends on
						// the label.
						_messageCurrencyReceived = MessageCurrencyReceivedV9111;
						_streamCurrencyReceived = StreamCurrencyReceivedV9111;
						_messageDpauctionsReceived = MessageDpauctionsReceivedV9111;
						_streamDpauctionsReceived = StreamDpauctionsReceivedV9111;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV9111;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV9111;
						_messageExtTradesReceived = MessageExtTradesReceivedV9111;
						_streamExtTradesReceived = StreamExtTradesReceivedV9111;
						_messageFirmsReceived = MessageFirmsReceivedV9111;
						_streamFirmsReceived = StreamFirmsReceivedV9111;
						// FirmHoldingTotal is one of thirteen pairs that the five branches from
						// 8101 up all set and the four 800x branches never set. The thirteen are
						// AccountBalance, AuctStats, Dpauctions, ExtTrades, FirmHoldingTotal,
						// Quotebook, Quotes, Reports, RepoNegdealbook, RepoQuotebook, Secaccint,
						// Sectransfers and Ustrades. After a call with an 800x label, these 26
						// fields keep whatever an earlier call stored in them.
						_messageFirmHoldingTotalReceived = MessageFirmHoldingTotalReceivedV9111;
						_streamFirmHoldingTotalReceived = StreamFirmHoldingTotalReceivedV9111;
						_messageIndexesReceived = MessageIndexesReceivedV9111;
						_streamIndexesReceived = StreamIndexesReceivedV9111;
						_messageInstrumentsReceived = MessageInstrumentsReceivedV9111;
						_streamInstrumentsReceived = StreamInstrumentsReceivedV9111;
						_messageMarketsReceived = MessageMarketsReceivedV9111;
						_streamMarketsReceived = StreamMarketsReceivedV9111;
						_messageMmStatsReceived = MessageMmStatsReceivedV9111;
						_streamMmStatsReceived = StreamMmStatsReceivedV9111;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV9111;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV9111;
						_messageNegdealsReceived = MessageNegdealsReceivedV9111;
						_streamNegdealsReceived = StreamNegdealsReceivedV9111;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV9111;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV9111;
						_messageOneorderReceived = MessageOneorderReceivedV9111;
						_streamOneorderReceived = StreamOneorderReceivedV9111;
						_messageOrdersReceived = MessageOrdersReceivedV9111;
						_streamOrdersReceived = StreamOrdersReceivedV9111;
						_messagePositionsReceived = MessagePositionsReceivedV9111;
						_streamPositionsReceived = StreamPositionsReceivedV9111;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV9111;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV9111;
						_messageQuotebookReceived = MessageQuotebookReceivedV9111;
						_streamQuotebookReceived = StreamQuotebookReceivedV9111;
						_messageQuotesReceived = MessageQuotesReceivedV9111;
						_streamQuotesReceived = StreamQuotesReceivedV9111;
						_messageReportsReceived = MessageReportsReceivedV9111;
						_streamReportsReceived = StreamReportsReceivedV9111;
						_messageRepoNegdealbookReceived = MessageRepoNegdealbookReceivedV9111;
						_streamRepoNegdealbookReceived = StreamRepoNegdealbookReceivedV9111;
						_messageRepoQuotebookReceived = MessageRepoQuotebookReceivedV9111;
						_streamRepoQuotebookReceived = StreamRepoQuotebookReceivedV9111;
						_messageSecaccintReceived = MessageSecaccintReceivedV9111;
						_streamSecaccintReceived = StreamSecaccintReceivedV9111;
						_messageSectransfersReceived = MessageSectransfersReceivedV9111;
						_streamSectransfersReceived = StreamSectransfersReceivedV9111;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV9111;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV9111;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV9111;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV9111;
						// The field name is singular, while the handler name ends in Settlecodes.
						// Every branch pairs them this way, so a text search for one spelling
						// finds only one side of the link.
						_messageSettlecodeReceived = MessageSettlecodesReceivedV9111;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV9111;
						_messageStatsReceived = MessageStatsReceivedV9111;
						_streamStatsReceived = StreamStatsReceivedV9111;
						_messageTesystimeReceived = MessageTesystimeReceivedV9111;
						_streamTesystimeReceived = StreamTesystimeReceivedV9111;
						_messageTradesReceived = MessageTradesReceivedV9111;
						_streamTradesReceived = StreamTradesReceivedV9111;
						_messageTradetimeReceived = MessageTradetimeReceivedV9111;
						_streamTradetimeReceived = StreamTradetimeReceivedV9111;
						_messageTrdaccReceived = MessageTrdaccReceivedV9111;
						_streamTrdaccReceived = StreamTrdaccReceivedV9111;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV9111;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV9111;
						_messageUsersReceived = MessageUsersReceivedV9111;
						_streamUsersReceived = StreamUsersReceivedV9111;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV9111;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV9111;
						_messageUstradesReceived = MessageUstradesReceivedV9111;
						_streamUstradesReceived = StreamUstradesReceivedV9111;
						// Once this break runs, the method returns. Nothing afterwards checks
						// which fields ended up set, so the lines of this block alone define the
						// wiring for "9111".
						break;
					// Sets 51 pairs, 102 fields: all 49 pairs of the 9111 block plus Bank and
					// RmsPricerange. It is also the highest label without Assets, ExtMmstats, any
					// Rm pair or Trdtimegroups; those nine pairs first appear in the 8117 block
					// below.
					case "9100":
						// This block repeats the 9111 lines in the same order with the V9100
						// suffix. It inserts the Bank pair after AuctStats and the RmsPricerange
						// pair after RepoQuotebook, so a side-by-side comparison of the two blocks
						// shows just those four extra lines besides the suffix change.
						_messageAccountBalanceReceived = MessageAccountBalanceReceivedV9100;
						_streamAccountBalanceReceived = StreamAccountBalanceReceivedV9100;
						_messageAllTradeReceived = MessageAllTradeReceivedV9100;
						_streamAllTradeReceived = StreamAllTradeReceivedV9100;
						_messageAuctStatsReceived = MessageAuctStatsReceivedV9100;
						_streamAuctStatsReceived = StreamAuctStatsReceivedV9100;
						// Bank is set here and in every branch below except 8009. The 9111 block
						// is the only other branch that skips it.
						_messageBankReceived = MessageBankReceivedV9100;
						_streamBankReceived = StreamBankReceivedV9100;
						_messageBankAccReceived = MessageBankAccReceivedV9100;
						_streamBankAccReceived = StreamBankAccReceivedV9100;
						_messageBankUseReceived = MessageBankUseReceivedV9100;
						_streamBankUseReceived = StreamBankUseReceivedV9100;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV9100;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV9100;
						_messageBoardsReceived = MessageBoardsReceivedV9100;
						_streamBoardsReceived = StreamBoardsReceivedV9100;
						_messageCcpHoldReceived = MessageCcpHoldReceivedV9100;
						_streamCcpHoldReceived = StreamCcpHoldReceivedV9100;
						_messageCcpIndicativeReceived = MessageCcpIndicativeReceivedV9100;
						_streamCcpIndicativeReceived = StreamCcpIndicativeReceivedV9100;
						_messageCcpPosnReceived = MessageCcpPosnReceivedV9100;
						_streamCcpPosnReceived = StreamCcpPosnReceivedV9100;
						_messageCcpPricerangeReceived = MessageCcpPricerangeReceivedV9100;
						_streamCcpPricerangeReceived = StreamCcpPricerangeReceivedV9100;
						_messageCcpSecReceived = MessageCcpSecReceivedV9100;
						_streamCcpSecReceived = StreamCcpSecReceivedV9100;
						_messageClientcodesReceived = MessageClientcodesReceivedV9100;
						_streamClientcodesReceived = StreamClientcodesReceivedV9100;
						_messageCurrencyReceived = MessageCurrencyReceivedV9100;
						_streamCurrencyReceived = StreamCurrencyReceivedV9100;
						_messageDpauctionsReceived = MessageDpauctionsReceivedV9100;
						_streamDpauctionsReceived = StreamDpauctionsReceivedV9100;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV9100;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV9100;
						_messageExtTradesReceived = MessageExtTradesReceivedV9100;
						_streamExtTradesReceived = StreamExtTradesReceivedV9100;
						_messageFirmsReceived = MessageFirmsReceivedV9100;
						_streamFirmsReceived = StreamFirmsReceivedV9100;
						_messageFirmHoldingTotalReceived = MessageFirmHoldingTotalReceivedV9100;
						_streamFirmHoldingTotalReceived = StreamFirmHoldingTotalReceivedV9100;
						_messageIndexesReceived = MessageIndexesReceivedV9100;
						_streamIndexesReceived = StreamIndexesReceivedV9100;
						_messageInstrumentsReceived = MessageInstrumentsReceivedV9100;
						_streamInstrumentsReceived = StreamInstrumentsReceivedV9100;
						_messageMarketsReceived = MessageMarketsReceivedV9100;
						_streamMarketsReceived = StreamMarketsReceivedV9100;
						_messageMmStatsReceived = MessageMmStatsReceivedV9100;
						_streamMmStatsReceived = StreamMmStatsReceivedV9100;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV9100;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV9100;
						_messageNegdealsReceived = MessageNegdealsReceivedV9100;
						_streamNegdealsReceived = StreamNegdealsReceivedV9100;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV9100;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV9100;
						_messageOneorderReceived = MessageOneorderReceivedV9100;
						_streamOneorderReceived = StreamOneorderReceivedV9100;
						_messageOrdersReceived = MessageOrdersReceivedV9100;
						_streamOrdersReceived = StreamOrdersReceivedV9100;
						_messagePositionsReceived = MessagePositionsReceivedV9100;
						_streamPositionsReceived = StreamPositionsReceivedV9100;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV9100;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV9100;
						_messageQuotebookReceived = MessageQuotebookReceivedV9100;
						_streamQuotebookReceived = StreamQuotebookReceivedV9100;
						_messageQuotesReceived = MessageQuotesReceivedV9100;
						_streamQuotesReceived = StreamQuotesReceivedV9100;
						_messageReportsReceived = MessageReportsReceivedV9100;
						_streamReportsReceived = StreamReportsReceivedV9100;
						_messageRepoNegdealbookReceived = MessageRepoNegdealbookReceivedV9100;
						_streamRepoNegdealbookReceived = StreamRepoNegdealbookReceivedV9100;
						_messageRepoQuotebookReceived = MessageRepoQuotebookReceivedV9100;
						_streamRepoQuotebookReceived = StreamRepoQuotebookReceivedV9100;
						// RmsPricerange is set only by 9100, 8117, 8106 and 8009. In 9111, 8101,
						// 8008, 8007 and 8006 this pair keeps its earlier value.
						_messageRmsPricerangeReceived = MessageRmsPricerangeReceivedV9100;
						_streamRmsPricerangeReceived = StreamRmsPricerangeReceivedV9100;
						_messageSecaccintReceived = MessageSecaccintReceivedV9100;
						_streamSecaccintReceived = StreamSecaccintReceivedV9100;
						_messageSectransfersReceived = MessageSectransfersReceivedV9100;
						_streamSectransfersReceived = StreamSectransfersReceivedV9100;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV9100;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV9100;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV9100;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV9100;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV9100;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV9100;
						_messageStatsReceived = MessageStatsReceivedV9100;
						_streamStatsReceived = StreamStatsReceivedV9100;
						_messageTesystimeReceived = MessageTesystimeReceivedV9100;
						_streamTesystimeReceived = StreamTesystimeReceivedV9100;
						_messageTradesReceived = MessageTradesReceivedV9100;
						_streamTradesReceived = StreamTradesReceivedV9100;
						_messageTradetimeReceived = MessageTradetimeReceivedV9100;
						_streamTradetimeReceived = StreamTradetimeReceivedV9100;
						_messageTrdaccReceived = MessageTrdaccReceivedV9100;
						_streamTrdaccReceived = StreamTrdaccReceivedV9100;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV9100;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV9100;
						_messageUsersReceived = MessageUsersReceivedV9100;
						_streamUsersReceived = StreamUsersReceivedV9100;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV9100;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV9100;
						_messageUstradesReceived = MessageUstradesReceivedV9100;
						_streamUstradesReceived = StreamUstradesReceivedV9100;
						break;
					// Sets 60 pairs, 120 fields, the largest set in the switch, shared only with
					// 8106. Compared with 9100 it adds Assets, ExtMmstats, six Rm pairs and
					// Trdtimegroups. The six Rm pairs are RmHold, RmHoldDetl, RmIndicative,
					// RmPosn, RmPricerange and RmPricerangeFirm, so the count works out as 51 + 9
					// = 60.
					case "8117":
						// The order follows the 9100 block, with Assets inserted after AllTrade
						// and ExtMmstats before ExtOrderbook. The six Rm pairs come right after
						// RmsPricerange, and Trdtimegroups comes just before Trdtimetypes.
						_messageAccountBalanceReceived = MessageAccountBalanceReceivedV8117;
						_streamAccountBalanceReceived = StreamAccountBalanceReceivedV8117;
						_messageAllTradeReceived = MessageAllTradeReceivedV8117;
						_streamAllTradeReceived = StreamAllTradeReceivedV8117;
						// Assets is set by 8117, 8106, 8101, 8008, 8007 and 8006. The 9111, 9100
						// and 8009 branches skip it.
						_messageAssetsReceived = MessageAssetsReceivedV8117;
						_streamAssetsReceived = StreamAssetsReceivedV8117;
						_messageAuctStatsReceived = MessageAuctStatsReceivedV8117;
						_streamAuctStatsReceived = StreamAuctStatsReceivedV8117;
						_messageBankReceived = MessageBankReceivedV8117;
						_streamBankReceived = StreamBankReceivedV8117;
						_messageBankAccReceived = MessageBankAccReceivedV8117;
						_streamBankAccReceived = StreamBankAccReceivedV8117;
						_messageBankUseReceived = MessageBankUseReceivedV8117;
						_streamBankUseReceived = StreamBankUseReceivedV8117;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8117;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8117;
						_messageBoardsReceived = MessageBoardsReceivedV8117;
						_streamBoardsReceived = StreamBoardsReceivedV8117;
						_messageCcpHoldReceived = MessageCcpHoldReceivedV8117;
						_streamCcpHoldReceived = StreamCcpHoldReceivedV8117;
						_messageCcpIndicativeReceived = MessageCcpIndicativeReceivedV8117;
						_streamCcpIndicativeReceived = StreamCcpIndicativeReceivedV8117;
						_messageCcpPosnReceived = MessageCcpPosnReceivedV8117;
						_streamCcpPosnReceived = StreamCcpPosnReceivedV8117;
						_messageCcpPricerangeReceived = MessageCcpPricerangeReceivedV8117;
						_streamCcpPricerangeReceived = StreamCcpPricerangeReceivedV8117;
						_messageCcpSecReceived = MessageCcpSecReceivedV8117;
						_streamCcpSecReceived = StreamCcpSecReceivedV8117;
						_messageClientcodesReceived = MessageClientcodesReceivedV8117;
						_streamClientcodesReceived = StreamClientcodesReceivedV8117;
						_messageCurrencyReceived = MessageCurrencyReceivedV8117;
						_streamCurrencyReceived = StreamCurrencyReceivedV8117;
						_messageDpauctionsReceived = MessageDpauctionsReceivedV8117;
						_streamDpauctionsReceived = StreamDpauctionsReceivedV8117;
						// ExtMmstats and MmStats are separate pairs. The 8117, 8106, 8101 and 8007
						// branches set both, and 8006 sets only ExtMmstats. The 9111, 9100, 8009
						// and 8008 branches set only MmStats.
						_messageExtMmstatsReceived = MessageExtMmstatsReceivedV8117;
						_streamExtMmstatsReceived = StreamExtMmstatsReceivedV8117;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8117;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8117;
						_messageExtTradesReceived = MessageExtTradesReceivedV8117;
						_streamExtTradesReceived = StreamExtTradesReceivedV8117;
						_messageFirmsReceived = MessageFirmsReceivedV8117;
						_streamFirmsReceived = StreamFirmsReceivedV8117;
						_messageFirmHoldingTotalReceived = MessageFirmHoldingTotalReceivedV8117;
						_streamFirmHoldingTotalReceived = StreamFirmHoldingTotalReceivedV8117;
						_messageIndexesReceived = MessageIndexesReceivedV8117;
						_streamIndexesReceived = StreamIndexesReceivedV8117;
						_messageInstrumentsReceived = MessageInstrumentsReceivedV8117;
						_streamInstrumentsReceived = StreamInstrumentsReceivedV8117;
						_messageMarketsReceived = MessageMarketsReceivedV8117;
						_streamMarketsReceived = StreamMarketsReceivedV8117;
						_messageMmStatsReceived = MessageMmStatsReceivedV8117;
						_streamMmStatsReceived = StreamMmStatsReceivedV8117;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8117;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8117;
						_messageNegdealsReceived = MessageNegdealsReceivedV8117;
						_streamNegdealsReceived = StreamNegdealsReceivedV8117;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8117;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8117;
						_messageOneorderReceived = MessageOneorderReceivedV8117;
						_streamOneorderReceived = StreamOneorderReceivedV8117;
						_messageOrdersReceived = MessageOrdersReceivedV8117;
						_streamOrdersReceived = StreamOrdersReceivedV8117;
						_messagePositionsReceived = MessagePositionsReceivedV8117;
						_streamPositionsReceived = StreamPositionsReceivedV8117;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8117;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8117;
						_messageQuotebookReceived = MessageQuotebookReceivedV8117;
						_streamQuotebookReceived = StreamQuotebookReceivedV8117;
						_messageQuotesReceived = MessageQuotesReceivedV8117;
						_streamQuotesReceived = StreamQuotesReceivedV8117;
						_messageReportsReceived = MessageReportsReceivedV8117;
						_streamReportsReceived = StreamReportsReceivedV8117;
						_messageRepoNegdealbookReceived = MessageRepoNegdealbookReceivedV8117;
						_streamRepoNegdealbookReceived = StreamRepoNegdealbookReceivedV8117;
						_messageRepoQuotebookReceived = MessageRepoQuotebookReceivedV8117;
						_streamRepoQuotebookReceived = StreamRepoQuotebookReceivedV8117;
						// RmsPricerange and the RmPricerange pair a few lines below are different
						// fields with different handlers. This branch sets both, so editing one
						// assignment leaves the other unchanged.
						_messageRmsPricerangeReceived = MessageRmsPricerangeReceivedV8117;
						_streamRmsPricerangeReceived = StreamRmsPricerangeReceivedV8117;
						// The six Rm pairs from here through RmPricerangeFirm are set as a
						// complete group only by 8117, 8106 and 8101.
						_messageRmHoldReceived = MessageRmHoldReceivedV8117;
						_streamRmHoldReceived = StreamRmHoldReceivedV8117;
						_messageRmHoldDetlReceived = MessageRmHoldDetlReceivedV8117;
						_streamRmHoldDetlReceived = StreamRmHoldDetlReceivedV8117;
						_messageRmIndicativeReceived = MessageRmIndicativeReceivedV8117;
						_streamRmIndicativeReceived = StreamRmIndicativeReceivedV8117;
						_messageRmPosnReceived = MessageRmPosnReceivedV8117;
						_streamRmPosnReceived = StreamRmPosnReceivedV8117;
						_messageRmPricerangeReceived = MessageRmPricerangeReceivedV8117;
						_streamRmPricerangeReceived = StreamRmPricerangeReceivedV8117;
						_messageRmPricerangeFirmReceived = MessageRmPricerangeFirmReceivedV8117;
						_streamRmPricerangeFirmReceived = StreamRmPricerangeFirmReceivedV8117;
						_messageSecaccintReceived = MessageSecaccintReceivedV8117;
						_streamSecaccintReceived = StreamSecaccintReceivedV8117;
						_messageSectransfersReceived = MessageSectransfersReceivedV8117;
						_streamSectransfersReceived = StreamSectransfersReceivedV8117;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8117;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8117;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8117;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8117;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8117;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8117;
						_messageStatsReceived = MessageStatsReceivedV8117;
						_streamStatsReceived = StreamStatsReceivedV8117;
						_messageTesystimeReceived = MessageTesystimeReceivedV8117;
						_streamTesystimeReceived = StreamTesystimeReceivedV8117;
						_messageTradesReceived = MessageTradesReceivedV8117;
						_streamTradesReceived = StreamTradesReceivedV8117;
						_messageTradetimeReceived = MessageTradetimeReceivedV8117;
						_streamTradetimeReceived = StreamTradetimeReceivedV8117;
						_messageTrdaccReceived = MessageTrdaccReceivedV8117;
						_streamTrdaccReceived = StreamTrdaccReceivedV8117;
						// Trdtimegroups is set by 8117, 8106, 8101, 8008, 8007 and 8006. The 9111,
						// 9100 and 8009 branches wire only Trdtimetypes, which every branch sets.
						_messageTrdtimegroupsReceived = MessageTrdtimegroupsReceivedV8117;
						_streamTrdtimegroupsReceived = StreamTrdtimegroupsReceivedV8117;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8117;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8117;
						_messageUsersReceived = MessageUsersReceivedV8117;
						_streamUsersReceived = StreamUsersReceivedV8117;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8117;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8117;
						_messageUstradesReceived = MessageUstradesReceivedV8117;
						_streamUstradesReceived = StreamUstradesReceivedV8117;
						break;
					// Sets the same 60 pairs as 8117, in the same order, each bound to its V8106
					// handler, so the two blocks differ only in suffix. For example, a call with
					// "8106" leaves _streamRmPosnReceived holding StreamRmPosnReceivedV8106, where
					// "8117" would have stored StreamRmPosnReceivedV8117.
					case "8106":
						_messageAccountBalanceReceived = MessageAccountBalanceReceivedV8106;
						_streamAccountBalanceReceived = StreamAccountBalanceReceivedV8106;
						_messageAllTradeReceived = MessageAllTradeReceivedV8106;
						_streamAllTradeReceived = StreamAllTradeReceivedV8106;
						_messageAssetsReceived = MessageAssetsReceivedV8106;
						_streamAssetsReceived = StreamAssetsReceivedV8106;
						_messageAuctStatsReceived = MessageAuctStatsReceivedV8106;
						_streamAuctStatsReceived = StreamAuctStatsReceivedV8106;
						_messageBankReceived = MessageBankReceivedV8106;
						_streamBankReceived = StreamBankReceivedV8106;
						_messageBankAccReceived = MessageBankAccReceivedV8106;
						_streamBankAccReceived = StreamBankAccReceivedV8106;
						_messageBankUseReceived = MessageBankUseReceivedV8106;
						_streamBankUseReceived = StreamBankUseReceivedV8106;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8106;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8106;
						_messageBoardsReceived = MessageBoardsReceivedV8106;
						_streamBoardsReceived = StreamBoardsReceivedV8106;
						// This is the lowest label that still sets the five Ccp pairs. The very
						// next block, 8101, drops all of them.
						_messageCcpHoldReceived = MessageCcpHoldReceivedV8106;
						_streamCcpHoldReceived = StreamCcpHoldReceivedV8106;
						_messageCcpIndicativeReceived = MessageCcpIndicativeReceivedV8106;
						_streamCcpIndicativeReceived = StreamCcpIndicativeReceivedV8106;
						_messageCcpPosnReceived = MessageCcpPosnReceivedV8106;
						_streamCcpPosnReceived = StreamCcpPosnReceivedV8106;
						_messageCcpPricerangeReceived = MessageCcpPricerangeReceivedV8106;
						_streamCcpPricerangeReceived = StreamCcpPricerangeReceivedV8106;
						_messageCcpSecReceived = MessageCcpSecReceivedV8106;
						_streamCcpSecReceived = StreamCcpSecReceivedV8106;
						_messageClientcodesReceived = MessageClientcodesReceivedV8106;
						_streamClientcodesReceived = StreamClientcodesReceivedV8106;
						_messageCurrencyReceived = MessageCurrencyReceivedV8106;
						_streamCurrencyReceived = StreamCurrencyReceivedV8106;
						_messageDpauctionsReceived = MessageDpauctionsReceivedV8106;
						_streamDpauctionsReceived = StreamDpauctionsReceivedV8106;
						_messageExtMmstatsReceived = MessageExtMmstatsReceivedV8106;
						_streamExtMmstatsReceived = StreamExtMmstatsReceivedV8106;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8106;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8106;
						_messageExtTradesReceived = MessageExtTradesReceivedV8106;
						_streamExtTradesReceived = StreamExtTradesReceivedV8106;
						_messageFirmsReceived = MessageFirmsReceivedV8106;
						_streamFirmsReceived = StreamFirmsReceivedV8106;
						_messageFirmHoldingTotalReceived = MessageFirmHoldingTotalReceivedV8106;
						_streamFirmHoldingTotalReceived = StreamFirmHoldingTotalReceivedV8106;
						_messageIndexesReceived = MessageIndexesReceivedV8106;
						_streamIndexesReceived = StreamIndexesReceivedV8106;
						_messageInstrumentsReceived = MessageInstrumentsReceivedV8106;
						_streamInstrumentsReceived = StreamInstrumentsReceivedV8106;
						_messageMarketsReceived = MessageMarketsReceivedV8106;
						_streamMarketsReceived = StreamMarketsReceivedV8106;
						_messageMmStatsReceived = MessageMmStatsReceivedV8106;
						_streamMmStatsReceived = StreamMmStatsReceivedV8106;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8106;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8106;
						_messageNegdealsReceived = MessageNegdealsReceivedV8106;
						_streamNegdealsReceived = StreamNegdealsReceivedV8106;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8106;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8106;
						_messageOneorderReceived = MessageOneorderReceivedV8106;
						_streamOneorderReceived = StreamOneorderReceivedV8106;
						_messageOrdersReceived = MessageOrdersReceivedV8106;
						_streamOrdersReceived = StreamOrdersReceivedV8106;
						_messagePositionsReceived = MessagePositionsReceivedV8106;
						_streamPositionsReceived = StreamPositionsReceivedV8106;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8106;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8106;
						_messageQuotebookReceived = MessageQuotebookReceivedV8106;
						_streamQuotebookReceived = StreamQuotebookReceivedV8106;
						_messageQuotesReceived = MessageQuotesReceivedV8106;
						_streamQuotesReceived = StreamQuotesReceivedV8106;
						_messageReportsReceived = MessageReportsReceivedV8106;
						_streamReportsReceived = StreamReportsReceivedV8106;
						_messageRepoNegdealbookReceived = MessageRepoNegdealbookReceivedV8106;
						_streamRepoNegdealbookReceived = StreamRepoNegdealbookReceivedV8106;
						_messageRepoQuotebookReceived = MessageRepoQuotebookReceivedV8106;
						_streamRepoQuotebookReceived = StreamRepoQuotebookReceivedV8106;
						// 8106 and 8117 are the only two branches that set RmsPricerange together
						// with the six Rm pairs in one call. 9100 and 8009 have RmsPricerange
						// without the Rm group, and 8101 has the Rm group without RmsPricerange.
						_messageRmsPricerangeReceived = MessageRmsPricerangeReceivedV8106;
						_streamRmsPricerangeReceived = StreamRmsPricerangeReceivedV8106;
						_messageRmHoldReceived = MessageRmHoldReceivedV8106;
						_streamRmHoldReceived = StreamRmHoldReceivedV8106;
						_messageRmHoldDetlReceived = MessageRmHoldDetlReceivedV8106;
						_streamRmHoldDetlReceived = StreamRmHoldDetlReceivedV8106;
						_messageRmIndicativeReceived = MessageRmIndicativeReceivedV8106;
						_streamRmIndicativeReceived = StreamRmIndicativeReceivedV8106;
						_messageRmPosnReceived = MessageRmPosnReceivedV8106;
						_streamRmPosnReceived = StreamRmPosnReceivedV8106;
						_messageRmPricerangeReceived = MessageRmPricerangeReceivedV8106;
						_streamRmPricerangeReceived = StreamRmPricerangeReceivedV8106;
						_messageRmPricerangeFirmReceived = MessageRmPricerangeFirmReceivedV8106;
						_streamRmPricerangeFirmReceived = StreamRmPricerangeFirmReceivedV8106;
						_messageSecaccintReceived = MessageSecaccintReceivedV8106;
						_streamSecaccintReceived = StreamSecaccintReceivedV8106;
						_messageSectransfersReceived = MessageSectransfersReceivedV8106;
						_streamSectransfersReceived = StreamSectransfersReceivedV8106;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8106;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8106;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8106;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8106;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8106;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8106;
						_messageStatsReceived = MessageStatsReceivedV8106;
						_streamStatsReceived = StreamStatsReceivedV8106;
						_messageTesystimeReceived = MessageTesystimeReceivedV8106;
						_streamTesystimeReceived = StreamTesystimeReceivedV8106;
						_messageTradesReceived = MessageTradesReceivedV8106;
						_streamTradesReceived = StreamTradesReceivedV8106;
						_messageTradetimeReceived = MessageTradetimeReceivedV8106;
						_streamTradetimeReceived = StreamTradetimeReceivedV8106;
						_messageTrdaccReceived = MessageTrdaccReceivedV8106;
						_streamTrdaccReceived = StreamTrdaccReceivedV8106;
						_messageTrdtimegroupsReceived = MessageTrdtimegroupsReceivedV8106;
						_streamTrdtimegroupsReceived = StreamTrdtimegroupsReceivedV8106;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8106;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8106;
						_messageUsersReceived = MessageUsersReceivedV8106;
						_streamUsersReceived = StreamUsersReceivedV8106;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8106;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8106;
						_messageUstradesReceived = MessageUstradesReceivedV8106;
						_streamUstradesReceived = StreamUstradesReceivedV8106;
						break;
					// Sets 54 pairs, 108 fields: the 8106 set minus the five Ccp pairs and
					// RmsPricerange, so 60 - 6 = 54. It is the lowest label that still wires the
					// thirteen pairs listed in the 9111 block, from AccountBalance through
					// Ustrades.
					case "8101":
						// Lines follow the 8106 order, except that the Ccp lines between Boards
						// and Clientcodes are gone, as is the RmsPricerange line that precedes
						// RmHold there.
						_messageAccountBalanceReceived = MessageAccountBalanceReceivedV8101;
						_streamAccountBalanceReceived = StreamAccountBalanceReceivedV8101;
						_messageAllTradeReceived = MessageAllTradeReceivedV8101;
						_streamAllTradeReceived = StreamAllTradeReceivedV8101;
						_messageAssetsReceived = MessageAssetsReceivedV8101;
						_streamAssetsReceived = StreamAssetsReceivedV8101;
						_messageAuctStatsReceived = MessageAuctStatsReceivedV8101;
						_streamAuctStatsReceived = StreamAuctStatsReceivedV8101;
						_messageBankReceived = MessageBankReceivedV8101;
						_streamBankReceived = StreamBankReceivedV8101;
						_messageBankAccReceived = MessageBankAccReceivedV8101;
						_streamBankAccReceived = StreamBankAccReceivedV8101;
						_messageBankUseReceived = MessageBankUseReceivedV8101;
						_streamBankUseReceived = StreamBankUseReceivedV8101;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8101;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8101;
						_messageBoardsReceived = MessageBoardsReceivedV8101;
						_streamBoardsReceived = StreamBoardsReceivedV8101;
						_messageClientcodesReceived = MessageClientcodesReceivedV8101;
						_streamClientcodesReceived = StreamClientcodesReceivedV8101;
						_messageCurrencyReceived = MessageCurrencyReceivedV8101;
						_streamCurrencyReceived = StreamCurrencyReceivedV8101;
						_messageDpauctionsReceived = MessageDpauctionsReceivedV8101;
						_streamDpauctionsReceived = StreamDpauctionsReceivedV8101;
						_messageExtMmstatsReceived = MessageExtMmstatsReceivedV8101;
						_streamExtMmstatsReceived = StreamExtMmstatsReceivedV8101;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8101;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8101;
						_messageExtTradesReceived = MessageExtTradesReceivedV8101;
						_streamExtTradesReceived = StreamExtTradesReceivedV8101;
						_messageFirmsReceived = MessageFirmsReceivedV8101;
						_streamFirmsReceived = StreamFirmsReceivedV8101;
						_messageFirmHoldingTotalReceived = MessageFirmHoldingTotalReceivedV8101;
						_streamFirmHoldingTotalReceived = StreamFirmHoldingTotalReceivedV8101;
						_messageIndexesReceived = MessageIndexesReceivedV8101;
						_streamIndexesReceived = StreamIndexesReceivedV8101;
						// Instruments is the name used from 8101 up, while the 800x branches wire
						// a differently named pair, Instrs. A call with an 800x label therefore
						// leaves _messageInstrumentsReceived and _streamInstrumentsReceived as
						// they were.
						_messageInstrumentsReceived = MessageInstrumentsReceivedV8101;
						_streamInstrumentsReceived = StreamInstrumentsReceivedV8101;
						_messageMarketsReceived = MessageMarketsReceivedV8101;
						_streamMarketsReceived = StreamMarketsReceivedV8101;
						_messageMmStatsReceived = MessageMmStatsReceivedV8101;
						_streamMmStatsReceived = StreamMmStatsReceivedV8101;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8101;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8101;
						_messageNegdealsReceived = MessageNegdealsReceivedV8101;
						_streamNegdealsReceived = StreamNegdealsReceivedV8101;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8101;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8101;
						_messageOneorderReceived = MessageOneorderReceivedV8101;
						_streamOneorderReceived = StreamOneorderReceivedV8101;
						_messageOrdersReceived = MessageOrdersReceivedV8101;
						_streamOrdersReceived = StreamOrdersReceivedV8101;
						_messagePositionsReceived = MessagePositionsReceivedV8101;
						_streamPositionsReceived = StreamPositionsReceivedV8101;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8101;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8101;
						_messageQuotebookReceived = MessageQuotebookReceivedV8101;
						_streamQuotebookReceived = StreamQuotebookReceivedV8101;
						_messageQuotesReceived = MessageQuotesReceivedV8101;
						_streamQuotesReceived = StreamQuotesReceivedV8101;
						_messageReportsReceived = MessageReportsReceivedV8101;
						_streamReportsReceived = StreamReportsReceivedV8101;
						_messageRepoNegdealbookReceived = MessageRepoNegdealbookReceivedV8101;
						_streamRepoNegdealbookReceived = StreamRepoNegdealbookReceivedV8101;
						_messageRepoQuotebookReceived = MessageRepoQuotebookReceivedV8101;
						_streamRepoQuotebookReceived = StreamRepoQuotebookReceivedV8101;
						_messageRmHoldReceived = MessageRmHoldReceivedV8101;
						_streamRmHoldReceived = StreamRmHoldReceivedV8101;
						_messageRmHoldDetlReceived = MessageRmHoldDetlReceivedV8101;
						_streamRmHoldDetlReceived = StreamRmHoldDetlReceivedV8101;
						_messageRmIndicativeReceived = MessageRmIndicativeReceivedV8101;
						_streamRmIndicativeReceived = StreamRmIndicativeReceivedV8101;
						_messageRmPosnReceived = MessageRmPosnReceivedV8101;
						_streamRmPosnReceived = StreamRmPosnReceivedV8101;
						_messageRmPricerangeReceived = MessageRmPricerangeReceivedV8101;
						_streamRmPricerangeReceived = StreamRmPricerangeReceivedV8101;
						_messageRmPricerangeFirmReceived = MessageRmPricerangeFirmReceivedV8101;
						_streamRmPricerangeFirmReceived = StreamRmPricerangeFirmReceivedV8101;
						_messageSecaccintReceived = MessageSecaccintReceivedV8101;
						_streamSecaccintReceived = StreamSecaccintReceivedV8101;
						_messageSectransfersReceived = MessageSectransfersReceivedV8101;
						_streamSectransfersReceived = StreamSectransfersReceivedV8101;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8101;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8101;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8101;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8101;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8101;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8101;
						_messageStatsReceived = MessageStatsReceivedV8101;
						_streamStatsReceived = StreamStatsReceivedV8101;
						_messageTesystimeReceived = MessageTesystimeReceivedV8101;
						_streamTesystimeReceived = StreamTesystimeReceivedV8101;
						_messageTradesReceived = MessageTradesReceivedV8101;
						_streamTradesReceived = StreamTradesReceivedV8101;
						_messageTradetimeReceived = MessageTradetimeReceivedV8101;
						_streamTradetimeReceived = StreamTradetimeReceivedV8101;
						_messageTrdaccReceived = MessageTrdaccReceivedV8101;
						_streamTrdaccReceived = StreamTrdaccReceivedV8101;
						_messageTrdtimegroupsReceived = MessageTrdtimegroupsReceivedV8101;
						_streamTrdtimegroupsReceived = StreamTrdtimegroupsReceivedV8101;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8101;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8101;
						_messageUsersReceived = MessageUsersReceivedV8101;
						_streamUsersReceived = StreamUsersReceivedV8101;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8101;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8101;
						_messageUstradesReceived = MessageUstradesReceivedV8101;
						_streamUstradesReceived = StreamUstradesReceivedV8101;
						break;
					// Sets 36 pairs, 72 fields, the smallest set in the switch. It uses Curr and
					// Instrs, and it is the only branch with RmsHold and RmsIndicative. It sets no
					// Assets, Bank or Rm pair, so after Cgate("8008") and then Cgate("8009"),
					// _messageRmHoldReceived still holds MessageRmHoldReceivedV8008.
					case "8009":
						// The block starts at AllTrade because it sets no AccountBalance pair.
						// Curr follows Clientcodes, Instrs follows Indexes, Postype follows
						// Positions, and the three Rms pairs follow Pricemovelimit.
						_messageAllTradeReceived = MessageAllTradeReceivedV8009;
						_streamAllTradeReceived = StreamAllTradeReceivedV8009;
						_messageBankAccReceived = MessageBankAccReceivedV8009;
						_streamBankAccReceived = StreamBankAccReceivedV8009;
						_messageBankUseReceived = MessageBankUseReceivedV8009;
						_streamBankUseReceived = StreamBankUseReceivedV8009;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8009;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8009;
						_messageBoardsReceived = MessageBoardsReceivedV8009;
						_streamBoardsReceived = StreamBoardsReceivedV8009;
						_messageClientcodesReceived = MessageClientcodesReceivedV8009;
						_streamClientcodesReceived = StreamClientcodesReceivedV8009;
						// Curr is set only by 8009 and 8008. The 8007 and 8006 blocks use Currency
						// again, as do all blocks from 8101 up.
						_messageCurrReceived = MessageCurrReceivedV8009;
						_streamCurrReceived = StreamCurrReceivedV8009;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8009;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8009;
						_messageFirmsReceived = MessageFirmsReceivedV8009;
						_streamFirmsReceived = StreamFirmsReceivedV8009;
						_messageIndexesReceived = MessageIndexesReceivedV8009;
						_streamIndexesReceived = StreamIndexesReceivedV8009;
						// Instrs is set by the four 800x branches (8009, 8008, 8007 and 8006) and
						// by no other.
						_messageInstrsReceived = MessageInstrsReceivedV8009;
						_streamInstrsReceived = StreamInstrsReceivedV8009;
						_messageMarketsReceived = MessageMarketsReceivedV8009;
						_streamMarketsReceived = StreamMarketsReceivedV8009;
						_messageMmStatsReceived = MessageMmStatsReceivedV8009;
						_streamMmStatsReceived = StreamMmStatsReceivedV8009;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8009;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8009;
						_messageNegdealsReceived = MessageNegdealsReceivedV8009;
						_streamNegdealsReceived = StreamNegdealsReceivedV8009;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8009;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8009;
						_messageOneorderReceived = MessageOneorderReceivedV8009;
						_streamOneorderReceived = StreamOneorderReceivedV8009;
						_messageOrdersReceived = MessageOrdersReceivedV8009;
						_streamOrdersReceived = StreamOrdersReceivedV8009;
						_messagePositionsReceived = MessagePositionsReceivedV8009;
						_streamPositionsReceived = StreamPositionsReceivedV8009;
						// Postype is likewise set only by the four 800x branches, each time
						// directly after Positions.
						_messagePostypeReceived = MessagePostypeReceivedV8009;
						_streamPostypeReceived = StreamPostypeReceivedV8009;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8009;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8009;
						// RmsHold and RmsIndicative are set by this branch alone. The 8008, 8007
						// and 8006 blocks set RmHold and RmIndicative instead, which are separate
						// fields.
						_messageRmsHoldReceived = MessageRmsHoldReceivedV8009;
						_streamRmsHoldReceived = StreamRmsHoldReceivedV8009;
						_messageRmsIndicativeReceived = MessageRmsIndicativeReceivedV8009;
						_streamRmsIndicativeReceived = StreamRmsIndicativeReceivedV8009;
						_messageRmsPricerangeReceived = MessageRmsPricerangeReceivedV8009;
						_streamRmsPricerangeReceived = StreamRmsPricerangeReceivedV8009;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8009;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8009;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8009;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8009;
						// SecSettlecodeStats is set only in the 800x branches, each time directly
						// after SecSettlecode.
						_messageSecSettlecodeStatsReceived = MessageSecSettlecodeStatsReceivedV8009;
						_streamSecSettlecodeStatsReceived = StreamSecSettlecodeStatsReceivedV8009;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8009;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8009;
						_messageStatsReceived = MessageStatsReceivedV8009;
						_streamStatsReceived = StreamStatsReceivedV8009;
						_messageTesystimeReceived = MessageTesystimeReceivedV8009;
						_streamTesystimeReceived = StreamTesystimeReceivedV8009;
						_messageTradesReceived = MessageTradesReceivedV8009;
						_streamTradesReceived = StreamTradesReceivedV8009;
						_messageTradetimeReceived = MessageTradetimeReceivedV8009;
						_streamTradetimeReceived = StreamTradetimeReceivedV8009;
						_messageTrdaccReceived = MessageTrdaccReceivedV8009;
						_streamTrdaccReceived = StreamTrdaccReceivedV8009;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8009;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8009;
						_messageUsersReceived = MessageUsersReceivedV8009;
						_streamUsersReceived = StreamUsersReceivedV8009;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8009;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8009;
						break;
					// Sets 40 pairs, 80 fields. Compared with 8009 it adds Assets, Bank and
					// Trdtimegroups and replaces the three Rms pairs with four Rm pairs: RmHold,
					// RmIndicative, RmPricerange and RmPricerangeFirm. The count works out as 36 +
					// 3 - 3 + 4 = 40.
					case "8008":
						// Assets and Bank follow AllTrade here, as in the 81xx blocks. The Rm
						// pairs sit after Pricemovelimit, where the 8009 block has its Rms pairs,
						// and Trdtimegroups comes just before Trdtimetypes.
						_messageAllTradeReceived = MessageAllTradeReceivedV8008;
						_streamAllTradeReceived = StreamAllTradeReceivedV8008;
						_messageAssetsReceived = MessageAssetsReceivedV8008;
						_streamAssetsReceived = StreamAssetsReceivedV8008;
						_messageBankReceived = MessageBankReceivedV8008;
						_streamBankReceived = StreamBankReceivedV8008;
						_messageBankAccReceived = MessageBankAccReceivedV8008;
						_streamBankAccReceived = StreamBankAccReceivedV8008;
						_messageBankUseReceived = MessageBankUseReceivedV8008;
						_streamBankUseReceived = StreamBankUseReceivedV8008;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8008;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8008;
						_messageBoardsReceived = MessageBoardsReceivedV8008;
						_streamBoardsReceived = StreamBoardsReceivedV8008;
						_messageClientcodesReceived = MessageClientcodesReceivedV8008;
						_streamClientcodesReceived = StreamClientcodesReceivedV8008;
						_messageCurrReceived = MessageCurrReceivedV8008;
						_streamCurrReceived = StreamCurrReceivedV8008;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8008;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8008;
						_messageFirmsReceived = MessageFirmsReceivedV8008;
						_streamFirmsReceived = StreamFirmsReceivedV8008;
						_messageIndexesReceived = MessageIndexesReceivedV8008;
						_streamIndexesReceived = StreamIndexesReceivedV8008;
						_messageInstrsReceived = MessageInstrsReceivedV8008;
						_streamInstrsReceived = StreamInstrsReceivedV8008;
						_messageMarketsReceived = MessageMarketsReceivedV8008;
						_streamMarketsReceived = StreamMarketsReceivedV8008;
						_messageMmStatsReceived = MessageMmStatsReceivedV8008;
						_streamMmStatsReceived = StreamMmStatsReceivedV8008;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8008;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8008;
						_messageNegdealsReceived = MessageNegdealsReceivedV8008;
						_streamNegdealsReceived = StreamNegdealsReceivedV8008;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8008;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8008;
						_messageOneorderReceived = MessageOneorderReceivedV8008;
						_streamOneorderReceived = StreamOneorderReceivedV8008;
						_messageOrdersReceived = MessageOrdersReceivedV8008;
						_streamOrdersReceived = StreamOrdersReceivedV8008;
						_messagePositionsReceived = MessagePositionsReceivedV8008;
						_streamPositionsReceived = StreamPositionsReceivedV8008;
						_messagePostypeReceived = MessagePostypeReceivedV8008;
						_streamPostypeReceived = StreamPostypeReceivedV8008;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8008;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8008;
						// The 8008, 8007 and 8006 blocks set the same RmHold field as the 81xx
						// blocks, but they wire only four of the six Rm pairs and skip RmHoldDetl
						// and RmPosn. After a call with any of these three labels, those two pairs
						// keep their earlier handlers.
						_messageRmHoldReceived = MessageRmHoldReceivedV8008;
						_streamRmHoldReceived = StreamRmHoldReceivedV8008;
						_messageRmIndicativeReceived = MessageRmIndicativeReceivedV8008;
						_streamRmIndicativeReceived = StreamRmIndicativeReceivedV8008;
						_messageRmPricerangeReceived = MessageRmPricerangeReceivedV8008;
						_streamRmPricerangeReceived = StreamRmPricerangeReceivedV8008;
						_messageRmPricerangeFirmReceived = MessageRmPricerangeFirmReceivedV8008;
						_streamRmPricerangeFirmReceived = StreamRmPricerangeFirmReceivedV8008;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8008;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8008;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8008;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8008;
						_messageSecSettlecodeStatsReceived = MessageSecSettlecodeStatsReceivedV8008;
						_streamSecSettlecodeStatsReceived = StreamSecSettlecodeStatsReceivedV8008;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8008;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8008;
						_messageStatsReceived = MessageStatsReceivedV8008;
						_streamStatsReceived = StreamStatsReceivedV8008;
						_messageTesystimeReceived = MessageTesystimeReceivedV8008;
						_streamTesystimeReceived = StreamTesystimeReceivedV8008;
						_messageTradesReceived = MessageTradesReceivedV8008;
						_streamTradesReceived = StreamTradesReceivedV8008;
						_messageTradetimeReceived = MessageTradetimeReceivedV8008;
						_streamTradetimeReceived = StreamTradetimeReceivedV8008;
						_messageTrdaccReceived = MessageTrdaccReceivedV8008;
						_streamTrdaccReceived = StreamTrdaccReceivedV8008;
						_messageTrdtimegroupsReceived = MessageTrdtimegroupsReceivedV8008;
						_streamTrdtimegroupsReceived = StreamTrdtimegroupsReceivedV8008;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8008;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8008;
						_messageUsersReceived = MessageUsersReceivedV8008;
						_streamUsersReceived = StreamUsersReceivedV8008;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8008;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8008;
						break;
					// Sets 41 pairs, 82 fields: the 8008 set with Currency in place of Curr and
					// with ExtMmstats added, so 40 + 1 = 41.
					case "8007":
						// Apart from the suffix, this block differs from the 8008 block on four
						// lines only. Currency replaces Curr after Clientcodes, and the ExtMmstats
						// pair is inserted just before ExtOrderbook.
						_messageAllTradeReceived = MessageAllTradeReceivedV8007;
						_streamAllTradeReceived = StreamAllTradeReceivedV8007;
						_messageAssetsReceived = MessageAssetsReceivedV8007;
						_streamAssetsReceived = StreamAssetsReceivedV8007;
						_messageBankReceived = MessageBankReceivedV8007;
						_streamBankReceived = StreamBankReceivedV8007;
						_messageBankAccReceived = MessageBankAccReceivedV8007;
						_streamBankAccReceived = StreamBankAccReceivedV8007;
						_messageBankUseReceived = MessageBankUseReceivedV8007;
						_streamBankUseReceived = StreamBankUseReceivedV8007;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8007;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8007;
						_messageBoardsReceived = MessageBoardsReceivedV8007;
						_streamBoardsReceived = StreamBoardsReceivedV8007;
						_messageClientcodesReceived = MessageClientcodesReceivedV8007;
						_streamClientcodesReceived = StreamClientcodesReceivedV8007;
						_messageCurrencyReceived = MessageCurrencyReceivedV8007;
						_streamCurrencyReceived = StreamCurrencyReceivedV8007;
						_messageExtMmstatsReceived = MessageExtMmstatsReceivedV8007;
						_streamExtMmstatsReceived = StreamExtMmstatsReceivedV8007;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8007;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8007;
						_messageFirmsReceived = MessageFirmsReceivedV8007;
						_streamFirmsReceived = StreamFirmsReceivedV8007;
						_messageIndexesReceived = MessageIndexesReceivedV8007;
						_streamIndexesReceived = StreamIndexesReceivedV8007;
						_messageInstrsReceived = MessageInstrsReceivedV8007;
						_streamInstrsReceived = StreamInstrsReceivedV8007;
						_messageMarketsReceived = MessageMarketsReceivedV8007;
						_streamMarketsReceived = StreamMarketsReceivedV8007;
						_messageMmStatsReceived = MessageMmStatsReceivedV8007;
						_streamMmStatsReceived = StreamMmStatsReceivedV8007;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8007;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8007;
						_messageNegdealsReceived = MessageNegdealsReceivedV8007;
						_streamNegdealsReceived = StreamNegdealsReceivedV8007;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8007;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8007;
						_messageOneorderReceived = MessageOneorderReceivedV8007;
						_streamOneorderReceived = StreamOneorderReceivedV8007;
						_messageOrdersReceived = MessageOrdersReceivedV8007;
						_streamOrdersReceived = StreamOrdersReceivedV8007;
						_messagePositionsReceived = MessagePositionsReceivedV8007;
						_streamPositionsReceived = StreamPositionsReceivedV8007;
						_messagePostypeReceived = MessagePostypeReceivedV8007;
						_streamPostypeReceived = StreamPostypeReceivedV8007;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8007;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8007;
						_messageRmHoldReceived = MessageRmHoldReceivedV8007;
						_streamRmHoldReceived = StreamRmHoldReceivedV8007;
						_messageRmIndicativeReceived = MessageRmIndicativeReceivedV8007;
						_streamRmIndicativeReceived = StreamRmIndicativeReceivedV8007;
						_messageRmPricerangeReceived = MessageRmPricerangeReceivedV8007;
						_streamRmPricerangeReceived = StreamRmPricerangeReceivedV8007;
						_messageRmPricerangeFirmReceived = MessageRmPricerangeFirmReceivedV8007;
						_streamRmPricerangeFirmReceived = StreamRmPricerangeFirmReceivedV8007;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8007;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8007;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8007;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8007;
						_messageSecSettlecodeStatsReceived = MessageSecSettlecodeStatsReceivedV8007;
						_streamSecSettlecodeStatsReceived = StreamSecSettlecodeStatsReceivedV8007;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8007;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8007;
						_messageStatsReceived = MessageStatsReceivedV8007;
						_streamStatsReceived = StreamStatsReceivedV8007;
						_messageTesystimeReceived = MessageTesystimeReceivedV8007;
						_streamTesystimeReceived = StreamTesystimeReceivedV8007;
						_messageTradesReceived = MessageTradesReceivedV8007;
						_streamTradesReceived = StreamTradesReceivedV8007;
						_messageTradetimeReceived = MessageTradetimeReceivedV8007;
						_streamTradetimeReceived = StreamTradetimeReceivedV8007;
						_messageTrdaccReceived = MessageTrdaccReceivedV8007;
						_streamTrdaccReceived = StreamTrdaccReceivedV8007;
						_messageTrdtimegroupsReceived = MessageTrdtimegroupsReceivedV8007;
						_streamTrdtimegroupsReceived = StreamTrdtimegroupsReceivedV8007;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8007;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8007;
						_messageUsersReceived = MessageUsersReceivedV8007;
						_streamUsersReceived = StreamUsersReceivedV8007;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8007;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8007;
						break;
					// Sets 40 pairs, 80 fields: the 8007 set without MmStats, so 41 - 1 = 40. It
					// is the lowest label handled, so a string such as "8005" goes to default and
					// throws.
					case "8006":
						// Lines match the 8007 block one for one, with the V8006 suffix, except
						// that the MmStats pair between Markets and Negdealbook is absent.
						_messageAllTradeReceived = MessageAllTradeReceivedV8006;
						_streamAllTradeReceived = StreamAllTradeReceivedV8006;
						_messageAssetsReceived = MessageAssetsReceivedV8006;
						_streamAssetsReceived = StreamAssetsReceivedV8006;
						_messageBankReceived = MessageBankReceivedV8006;
						_streamBankReceived = StreamBankReceivedV8006;
						_messageBankAccReceived = MessageBankAccReceivedV8006;
						_streamBankAccReceived = StreamBankAccReceivedV8006;
						_messageBankUseReceived = MessageBankUseReceivedV8006;
						_streamBankUseReceived = StreamBankUseReceivedV8006;
						_messageBcmessagesReceived = MessageBcmessagesReceivedV8006;
						_streamBcmessagesReceived = StreamBcmessagesReceivedV8006;
						_messageBoardsReceived = MessageBoardsReceivedV8006;
						_streamBoardsReceived = StreamBoardsReceivedV8006;
						_messageClientcodesReceived = MessageClientcodesReceivedV8006;
						_streamClientcodesReceived = StreamClientcodesReceivedV8006;
						_messageCurrencyReceived = MessageCurrencyReceivedV8006;
						_streamCurrencyReceived = StreamCurrencyReceivedV8006;
						_messageExtMmstatsReceived = MessageExtMmstatsReceivedV8006;
						_streamExtMmstatsReceived = StreamExtMmstatsReceivedV8006;
						_messageExtOrderbookReceived = MessageExtOrderbookReceivedV8006;
						_streamExtOrderbookReceived = StreamExtOrderbookReceivedV8006;
						_messageFirmsReceived = MessageFirmsReceivedV8006;
						_streamFirmsReceived = StreamFirmsReceivedV8006;
						_messageIndexesReceived = MessageIndexesReceivedV8006;
						_streamIndexesReceived = StreamIndexesReceivedV8006;
						_messageInstrsReceived = MessageInstrsReceivedV8006;
						_streamInstrsReceived = StreamInstrsReceivedV8006;
						_messageMarketsReceived = MessageMarketsReceivedV8006;
						_streamMarketsReceived = StreamMarketsReceivedV8006;
						_messageNegdealbookReceived = MessageNegdealbookReceivedV8006;
						_streamNegdealbookReceived = StreamNegdealbookReceivedV8006;
						_messageNegdealsReceived = MessageNegdealsReceivedV8006;
						_streamNegdealsReceived = StreamNegdealsReceivedV8006;
						_messageOnenegdealReceived = MessageOnenegdealReceivedV8006;
						_streamOnenegdealReceived = StreamOnenegdealReceivedV8006;
						_messageOneorderReceived = MessageOneorderReceivedV8006;
						_streamOneorderReceived = StreamOneorderReceivedV8006;
						_messageOrdersReceived = MessageOrdersReceivedV8006;
						_streamOrdersReceived = StreamOrdersReceivedV8006;
						_messagePositionsReceived = MessagePositionsReceivedV8006;
						_streamPositionsReceived = StreamPositionsReceivedV8006;
						_messagePostypeReceived = MessagePostypeReceivedV8006;
						_streamPostypeReceived = StreamPostypeReceivedV8006;
						_messagePricemovelimitReceived = MessagePricemovelimitReceivedV8006;
						_streamPricemovelimitReceived = StreamPricemovelimitReceivedV8006;
						_messageRmHoldReceived = MessageRmHoldReceivedV8006;
						_streamRmHoldReceived = StreamRmHoldReceivedV8006;
						_messageRmIndicativeReceived = MessageRmIndicativeReceivedV8006;
						_streamRmIndicativeReceived = StreamRmIndicativeReceivedV8006;
						_messageRmPricerangeReceived = MessageRmPricerangeReceivedV8006;
						_streamRmPricerangeReceived = StreamRmPricerangeReceivedV8006;
						_messageRmPricerangeFirmReceived = MessageRmPricerangeFirmReceivedV8006;
						_streamRmPricerangeFirmReceived = StreamRmPricerangeFirmReceivedV8006;
						_messageSecuritiesReceived = MessageSecuritiesReceivedV8006;
						_streamSecuritiesReceived = StreamSecuritiesReceivedV8006;
						_messageSecSettlecodeReceived = MessageSecSettlecodeReceivedV8006;
						_streamSecSettlecodeReceived = StreamSecSettlecodeReceivedV8006;
						_messageSecSettlecodeStatsReceived = MessageSecSettlecodeStatsReceivedV8006;
						_streamSecSettlecodeStatsReceived = StreamSecSettlecodeStatsReceivedV8006;
						_messageSettlecodeReceived = MessageSettlecodesReceivedV8006;
						_streamSettlecodeReceived = StreamSettlecodesReceivedV8006;
						_messageStatsReceived = MessageStatsReceivedV8006;
						_streamStatsReceived = StreamStatsReceivedV8006;
						_messageTesystimeReceived = MessageTesystimeReceivedV8006;
						_streamTesystimeReceived = StreamTesystimeReceivedV8006;
						_messageTradesReceived = MessageTradesReceivedV8006;
						_streamTradesReceived = StreamTradesReceivedV8006;
						_messageTradetimeReceived = MessageTradetimeReceivedV8006;
						_streamTradetimeReceived = StreamTradetimeReceivedV8006;
						_messageTrdaccReceived = MessageTrdaccReceivedV8006;
						_streamTrdaccReceived = StreamTrdaccReceivedV8006;
						_messageTrdtimegroupsReceived = MessageTrdtimegroupsReceivedV8006;
						_streamTrdtimegroupsReceived = StreamTrdtimegroupsReceivedV8006;
						_messageTrdtimetypesReceived = MessageTrdtimetypesReceivedV8006;
						_streamTrdtimetypesReceived = StreamTrdtimetypesReceivedV8006;
						_messageUsersReceived = MessageUsersReceivedV8006;
						_streamUsersReceived = StreamUsersReceivedV8006;
						_messageUserTrdaccReceived = MessageUserTrdaccReceivedV8006;
						_streamUserTrdaccReceived = StreamUserTrdaccReceivedV8006;
						break;
					// Reached for null and for any string that equals none of the nine labels.
					// This runs before any assignment, so a rejected version changes no field. The
					// exception carries the parameter name, the rejected value and a message from
					// the localized string table. A caller can catch ArgumentOutOfRangeException
					// and read ActualValue to report which string was refused.
					default:
						// The parameter name is passed as a string literal, so it has to be edited
						// by hand if the parameter is renamed.
						throw new ArgumentOutOfRangeException("micexVersion", micexVersion, LocalizedStrings.Str1291);
				}

			}

	}
}
