/*
 * EE_PeldalixMessage is the QuickFix Message base for this program's messages. Derived messages
 * such as EE_L01 build their header from its FIX version, sender and target codes, and tag
 * numbers. The codes are instance field initializers, so EE_getConfig reads them each time a
 * message is constructed. The tag constants are plain ints passed to StringField.
 */
using System;
using QuickFix;
using PELDALIX.App_Code;

namespace PELDALIX.EE_Message.EE_InheritanceMg
{
    /// <summary>
    /// 市場訊息共用: 自訂標籤、版本、收送端代號(EE_config.cfg)
    /// </summary>
    public class EE_PeldalixMessage : Message
    {
        /// <summary>
        /// Derived messages write this as the BeginString header field.
        /// </summary>
        public string PELDALIX_FixVersion = "FIX.4.2";
        public string sID = EE_CommonFunction.EE_getConfig("SenderCompID");
        public string tID = EE_CommonFunction.EE_getConfig("TargetCompID");
        /// <summary>檔案傳輸 session 的發送端代號</summary>
        public string ID = EE_CommonFunction.EE_getConfig("FileSenderCompID");
        /// <summary>
        /// Captured once when the message object is built, not when it is sent.
        /// </summary>
        public DateTime now = DateTime.Now;
        public string orderNum = string.Empty;

        public int SystemType = 80001;
        public int FunctionID = 80002;
        public int MessageType = 80003;
        public int StatusCode = 80004;
        public int UserDefined = 80005;
        public int CheckCode = 80006;
        public int QuoteTag = 80007;
        public int FileCode = 80008;
        public int BestNo = 80009;
        public int DataType = 80010;
        public int StartTime = 80012;
        public int EndTime = 80013;
        public int Week = 80014;
        public int TradeTypes = 80015;
        public int QueryCounter = 80016;
        public int Parameter = 80017;
        public int MessageTime = 80024;
        public int UserType = 80031;
        public int UserPassword = 80032;
        public int BuyDeltaType = 80040;
        public int SellDeltaType = 80041;
        public int Cname = 82002;
        public int Elastname = 82003;
        public int Efirstname = 82004;
        public int TelArea = 82005;
        public int TelNumber = 82006;
        public int TelExt = 82007;
        public int CurrentStatus = 82008;
        public int NextDayStatus = 82009;
        public int BrokerIndex = 82010;
        public int LastUpdateBy = 82011;
        public int ApprovedDesc = 82012;
        public int Order = 82013;
        public int OrderKind = 82014;
        public int TradedKind = 82015;
        public int TraderNo = 82016;
        public int BuyClaimNumber = 82017;
        public int SellClaimNumber = 82018;
        public int BuyPartyBrokerID = 82019;
        public int SellPartyBrokerID = 82020;
        public int BuyPartyInvestorID = 82021;
        public int SellPartyInvestorID = 82022;
    }
}
