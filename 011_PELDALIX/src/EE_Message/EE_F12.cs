/*
 * Builds the UF12 header without reading val; the target comes from the first row of FileConfig,
 * the sequence number is fixed at 1 and the user-defined field comes from EE_L01.usdf.
 */
using QuickFix.Fields;
using QuickFix.FIX42;
using QuickFix;


namespace PELDALIX.EE_Message
{
    class EE_F12 : EE_InheritanceMg.EE_PeldalixMessage//(上櫃推介證券檔上傳檔案)
    {
        public EE_F12(string val)
        {
            Header.SetField(new BeginString(PELDALIX_FixVersion));   //設定訊息起始標誌
            Header.SetField(new MsgType("UF12"));  //設定訊息類型
            Header.SetField(new SenderCompID(ID)); //→發送端代號
            // Rows[0] requires FileConfig to hold at least one row, otherwise indexing throws
            // before the remaining fields are set.
            Header.SetField(new TargetCompID(PELDALIX.EE_Data.EE_TmpFile.FileConfig.Rows[0]["TargetID"].ToString()));  //接收端代號
            Header.SetField(new MsgSeqNum(1));
            Header.SetField(new SendingTime(now, false));
            Header.SetField(new StringField(SystemType, "03"));//功能碼
            Header.SetField(new StringField(FunctionID, "01"));//子功能
            Header.SetField(new StringField(MessageType, "12"));//訊息代碼
            Header.SetField(new StringField(UserDefined, EE_L01.usdf));//使用者定義
            Header.SetField(new StringField(MessageTime, now.ToString("HHmmss")));//時間
            Header.SetField(new StringField(StatusCode, "0000"));//狀態碼
        }
    }
}
