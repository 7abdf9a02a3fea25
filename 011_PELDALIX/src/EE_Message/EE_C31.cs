/*
 * Builds the UC31 query message from common header codes, a two-digit count at val positions 8–9,
 * and one repeating group for each six-character symbol that follows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuickFix;
using QuickFix.Fields;
using QuickFix.FIX42;


namespace PELDALIX.EE_Message
{
    class EE_C31 : EE_InheritanceMg.EE_PeldalixMessage//被動詢價限制訂閱查詢作業(興櫃股票、ETF)
    {

        public EE_C31(string val)
        {
            //設定訊息起始標誌
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            //設定訊息類型
            Header.SetField(new MsgType("UC31"));
            //發送端代號
            Header.SetField(new SenderCompID(sID));
            //接收端代號
            Header.SetField(new TargetCompID(tID));

            Header.SetField(new StringField(SystemType, "03"));//OTC系統
            Header.SetField(new StringField(FunctionID, "05"));//功能別代號
            Header.SetField(new StringField(MessageType, "31"));//固收系統訊息類別代號
            Header.SetField(new StringField(UserDefined, val.Substring(0,8)));//使用者自行定義之欄位
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));//訊息傳送時間
            Header.SetField(new StringField(StatusCode, "0000"));//回覆欄位

            Header.SetField(new StringField(QueryCounter, val.Substring(8, 2)));//查詢筆數
            int count;
            QuickFix.Group gr;
            // A count of "00" adds no groups; any other value must be numeric or Convert.ToInt32
            // throws.
            if (val.Substring(8, 2) != "00")
            {
                count = Convert.ToInt32(val.Substring(8, 2));
                for (int i = 0; i < count; i++)
                {
                    // Each group is keyed on tag 73, and its one field, the Symbol (tag 55), is
                    // its delimiter.
                    gr = new QuickFix.Group(73, 55);
                    // Symbol i starts at 10+6i, so a count of 02 reads positions 10–15 and 16–21,
                    // and val needs at least 22 characters; AddGroup puts these groups in the
                    // message body, not the header.
                    gr.SetField(new Symbol(val.Substring(10+(6*i),6)));//證券代號
                    AddGroup(gr);
                }
            }


        }
    }

}
