/*
 * Builds the UC28 header, taking the user-defined field and the status code from a pipe-separated
 * val instead of from fixed offsets.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuickFix;
using QuickFix.Fields;
using QuickFix.FIX42;


namespace PELDALIX.EE_Message
{
    class EE_C28 : EE_InheritanceMg.EE_PeldalixMessage//被動詢價限制增刪作業
    {

        public EE_C28(string val)
        {
            string useerdefined = "";
            string statusCode = "";

            // With a '|', the text before it becomes UserDefined and the piece after it becomes
            // StatusCode, so "ABCDEFGH|9999" gives ABCDEFGH and 9999; any further pieces are
            // dropped.
            if (val.Split('|').Length > 1)
            {
                useerdefined = val.Split('|')[0];
                statusCode = val.Split('|')[1];
            }
            else
            {
                // Without a '|', the whole val is used without truncation and the status defaults
                // to 0000.
                useerdefined = val;
                statusCode = "0000";
            }
            //設定訊息起始標誌
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            //設定訊息類型
            Header.SetField(new MsgType("UC28"));
            //發送端代號
            Header.SetField(new SenderCompID(sID));
            //接收端代號
            Header.SetField(new TargetCompID(tID));


            Header.SetField(new StringField(SystemType, "03"));//OTC系統
            Header.SetField(new StringField(FunctionID, "05"));//功能別代號
            Header.SetField(new StringField(MessageType, "28"));//固收系統訊息類別代號
            Header.SetField(new StringField(UserDefined, useerdefined)); //使用者自行定義之欄位
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));//訊息傳送時間
            Header.SetField(new StringField(StatusCode, statusCode));//回覆欄位
        }
    }

}
