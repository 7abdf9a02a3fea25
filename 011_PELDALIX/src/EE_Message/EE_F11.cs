/*
 * Builds the UF11 file-upload header from a val of the form fileCode|week, using the configured
 * target and the now member for both timestamps.
 */
using System;
using QuickFix.Fields;
using QuickFix.FIX42;
using QuickFix;


namespace PELDALIX.EE_Message
{
    class EE_F11 : EE_InheritanceMg.EE_PeldalixMessage//上櫃推介證券檔上傳檔案
    {
        public EE_F11(string val)
        {
            int checked_int = 0;
            // The default week is now's day of the week as a number, from Sunday 0 through
            // Saturday 6, so a Wednesday gives "3".
            string week = String.Format("{0:d}", (int)now.DayOfWeek);
            string fileCode = String.Empty;
            string[] gArr = val.Split('|');
            // Without a '|', the file code stays empty; with one, a second piece that parses as
            // any integer replaces the week, so "A01|5" gives file code A01 and week 5, while
            // "A01|x" keeps the default.
            if (gArr.Length > 1)
            {
                fileCode = gArr[0];
                if (!String.IsNullOrEmpty(gArr[1]) && Int32.TryParse(gArr[1], out checked_int))//如果是數字
                {
                    week = gArr[1];
                } 
            }

            Header.SetField(new BeginString(PELDALIX_FixVersion));   //設定訊息起始標誌
            Header.SetField(new MsgType("UF11"));  //設定訊息類型
            Header.SetField(new SenderCompID(ID)); //→發送端代號
            Header.SetField(new TargetCompID(PELDALIX.EE_Data.EE_TmpFile.FileConfig.Rows[0]["TargetID"].ToString()));  //接收端代號
            Header.SetField(new MsgSeqNum(1));
            Header.SetField(new SendingTime(now, false));
            Header.SetField(new StringField(SystemType, "03"));//功能碼
            Header.SetField(new StringField(FunctionID, "01"));//子功能
            Header.SetField(new StringField(MessageType, "11"));//訊息代碼
            Header.SetField(new StringField(UserDefined, EE_L01.usdf));//使用者定義
            Header.SetField(new StringField(MessageTime, now.ToString("HHmmss")));//時間
            Header.SetField(new StringField(StatusCode, "0000"));//狀態碼
            Header.SetField(new StringField(FileCode, fileCode));//檔案代號
            Header.SetField(new StringField(Week, week));//星期別
        }
    }
}
