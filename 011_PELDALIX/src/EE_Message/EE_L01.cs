/*
 * Builds the UL01 login request. The header gets the version, the sender and target codes and the
 * custom tags from EE_PeldalixMessage, then the user ID under tag 553, the standard FIX Username
 * tag, and the password under UserPassword.
 */
using System;
using QuickFix.Fields;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 登入(UL01): 使用者代號與密碼; 使用者定義欄位留給之後的檔案傳輸訊息(usdf)
    /// </summary>
    internal class EE_L01 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public static string usdf = "00000000";

        public EE_L01(string UserID, string Password)
        {
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UL01"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "02"));
            Header.SetField(new StringField(MessageType, "01"));
            Header.SetField(new StringField(UserDefined, usdf));
            // Uses local time at construction; for example, 09:05:07 gives "090507".
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
            Header.SetField(new StringField(StatusCode, "0000"));
            Header.SetField(new StringField(553, UserID));
            Header.SetField(new StringField(UserPassword, Password));
        }
    }
}
