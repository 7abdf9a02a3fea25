/*
 * Builds the UC22 message from a fixed-width val, putting both the common codes and a restriction
 * record into the header.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuickFix;
using QuickFix.Fields;
using QuickFix.FIX42;


namespace PELDALIX.EE_Message
{
    class EE_C22 : EE_InheritanceMg.EE_PeldalixMessage//被動詢價限制增刪作業
    {

        public EE_C22(string val)
        {
            //設定訊息起始標誌
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            //設定訊息類型
            Header.SetField(new MsgType("UC22"));
            //發送端代號
            Header.SetField(new SenderCompID(sID));
            //接收端代號
            Header.SetField(new TargetCompID(tID));

            Header.SetField(new StringField(SystemType, "03"));//OTC系統
            Header.SetField(new StringField(FunctionID, "05"));//功能別代號
            Header.SetField(new StringField(MessageType, "22"));//固收系統訊息類別代號
            Header.SetField(new StringField(UserDefined, val.Substring(0, 8)));//使用者自行定義之欄位
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));//訊息傳送時間
            Header.SetField(new StringField(StatusCode, "0000"));//回覆欄位

            // Offsets after the eight user-defined characters are Symbol 8–13, ExecBroker 14–17,
            // ClientID 18–22, Account 23–29, StartTime 30–35, EndTime 36–41 and TradedKind 42, so
            // val needs at least 43 characters or Substring throws.
            Header.SetField(new Symbol(val.Substring(8, 6)));
            Header.SetField(new ExecBroker(val.Substring(14, 4)));
            Header.SetField(new ClientID(val.Substring(18, 5)));
            Header.SetField(new Account(val.Substring(23, 7)));
            Header.SetField(new StringField(StartTime, val.Substring(30, 6)));
            Header.SetField(new StringField(EndTime, val.Substring(36, 6)));
            // TradedKind is a single character and the last one read, so anything in val after
            // index 42 is ignored.
            Header.SetField(new StringField(TradedKind, val.Substring(42, 1)));

        }
    }

}
