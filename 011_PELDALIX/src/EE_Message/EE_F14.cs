/*
 * Builds the UF14 header, ignoring val; unlike UF11–UF13, it uses function code 02 and message
 * code 01 rather than function 01 with 11, 12 or 13.
 */
using QuickFix.Fields;
using QuickFix.FIX42;
using QuickFix;


namespace PELDALIX.EE_Message
{
    class EE_F14 : EE_InheritanceMg.EE_PeldalixMessage 
    {
        public EE_F14(string val)
        {
            Header.SetField(new BeginString(PELDALIX_FixVersion));   //設定訊息起始標誌
            Header.SetField(new MsgType("UF14"));  //設定訊息類型
            Header.SetField(new SenderCompID(ID)); //→發送端代號
            Header.SetField(new TargetCompID(PELDALIX.EE_Data.EE_TmpFile.FileConfig.Rows[0]["TargetID"].ToString()));  //接收端代號
            // The sequence number is always 1, and the target above is read from the first row of
            // FileConfig, which must exist.
            Header.SetField(new MsgSeqNum(1));
            Header.SetField(new SendingTime(now, false));
            Header.SetField(new StringField(SystemType, "03"));//功能碼
            Header.SetField(new StringField(FunctionID, "02"));//子功能
            Header.SetField(new StringField(MessageType, "01"));//訊息代碼
            Header.SetField(new StringField(UserDefined, EE_L01.usdf));//使用者定義
            Header.SetField(new StringField(MessageTime, now.ToString("HHmmss")));//時間
            Header.SetField(new StringField(StatusCode, "0000"));//狀態碼


        }
    }
}
