/*
 * Builds the UC41 header with the common codes plus a one-character week field taken from val.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuickFix;
using QuickFix.Fields;
using QuickFix.FIX42;


namespace PELDALIX.EE_Message
{
    class EE_C41 : EE_InheritanceMg.EE_PeldalixMessage//被動查詢上下架作業
    {

        public EE_C41(string val)
        {
            //設定訊息起始標誌
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            //設定訊息類型
            Header.SetField(new MsgType("UC41"));
            //發送端代號
            Header.SetField(new SenderCompID(sID));
            //接收端代號
            Header.SetField(new TargetCompID(tID));

            Header.SetField(new StringField(SystemType, "03"));//OTC系統
            Header.SetField(new StringField(FunctionID, "05"));//功能別代號
            Header.SetField(new StringField(MessageType, "41"));//固收系統訊息類別代號
            Header.SetField(new StringField(UserDefined, val.Substring(0, 8)));//使用者自行定義之欄位
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));//訊息傳送時間
            // The status is always 0000 here, whatever val contains.
            Header.SetField(new StringField(StatusCode, "0000"));//回覆欄位

            // The week is the single character at index 8, so val needs at least nine characters;
            // it is copied as text with no check that it is a digit.
            Header.SetField(new StringField(Week, val.Substring(8,1)));//星期別
           

        }
    }

}
