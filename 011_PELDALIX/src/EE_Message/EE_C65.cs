/*
 * Builds the header-only UC65 message with codes 03, 05 and 65, the first eight characters of val
 * as UserDefined, the local time and status 0000.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuickFix;
using QuickFix.Fields;
using QuickFix.FIX42;


namespace PELDALIX.EE_Message
{
    class EE_C65 : EE_InheritanceMg.EE_PeldalixMessage//被動詢價限制訂閱查詢作業(興櫃股票、ETF)
    {

        public EE_C65(string val)
        {
            //設定訊息起始標誌
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            //設定訊息類型
            Header.SetField(new MsgType("UC65"));
            //發送端代號
            Header.SetField(new SenderCompID(sID));
            //接收端代號
            Header.SetField(new TargetCompID(tID));

            Header.SetField(new StringField(SystemType, "03"));//OTC系統
            Header.SetField(new StringField(FunctionID, "05"));//功能別代號
            Header.SetField(new StringField(MessageType, "65"));//固收系統訊息類別代號
            Header.SetField(new StringField(UserDefined, val.Substring(0, 8)));//使用者自行定義之欄位
            // The clock is read when the object is constructed, so 09:30:00 becomes 093000 and
            // records when the message object was created.
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));//訊息傳送時間
            Header.SetField(new StringField(StatusCode, "0000"));//回覆欄位


        }
    }

}
