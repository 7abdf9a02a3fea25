/*
 * Builds the UF21 notification header entirely from a fixed-width val, including the time and
 * status that the other messages here generate themselves.
 */
using QuickFix.Fields;
using QuickFix.FIX42;
using QuickFix;


namespace PELDALIX.EE_Message
{
    class EE_F21 : EE_InheritanceMg.EE_PeldalixMessage//(訊息通知)
    {
        public EE_F21(string val)
        {
            
            //設定訊息起始標誌
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            //設定訊息類型
            Header.SetField(new MsgType("UF21"));
            //發送端代號
            Header.SetField(new SenderCompID(sID));
            //接收端代號
            Header.SetField(new TargetCompID(tID));


            Header.SetField(new StringField(SystemType, "03"));//OTC系統
            Header.SetField(new StringField(FunctionID, "01"));//功能別代號
            Header.SetField(new StringField(MessageType, "21"));//固收系統訊息類別代號
            Header.SetField(new StringField(UserDefined, val.Substring(0, 8)));//使用者自行定義之欄位
            // Layout is UserDefined 0–7, MessageTime 8–13, StatusCode 14–17, FileCode 18–20 and
            // Parameter 21–120, so val needs at least 121 characters or Substring throws; any
            // longer tail is ignored.
            Header.SetField(new StringField(MessageTime, val.Substring(8, 6)));//訊息傳送時間
            Header.SetField(new StringField(StatusCode, val.Substring(14, 4)));//回覆欄位

            Header.SetField(new StringField(FileCode, val.Substring(18, 3)));//資料類別或檔案名稱
            Header.SetField(new StringField(Parameter, val.Substring(21, 100)));//查詢參數內容
        }
    }
}
