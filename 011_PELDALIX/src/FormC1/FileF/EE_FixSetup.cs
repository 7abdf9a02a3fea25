/*
 * EE_FixSetup edits four EE_config.cfg keys, each read and saved under its textbox name minus the
 * "txt_" prefix. Save refuses an empty SenderCompID, then writes the keys one at a time through
 * EE_SetConfig, which rewrites the whole file for each key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PELDALIX.App_Code;

namespace PELDALIX.FormC1.FileF
{
    /// <summary>
    /// EE_FixSetup
    /// 功能說明:FIX連線設定, 存入 EE_config.cfg (EE_getConfig 與 GetCfgSESSIONValue 讀取)
    /// </summary>
    public partial class EE_FixSetup : Form
    {
        public EE_FixSetup()
        {
            InitializeComponent();
        }

        private void EE_FixSetup_Load(object sender, EventArgs e)
        {
            foreach (TextBox Box in new[] { txt_SenderCompID, txt_FileSenderCompID, txt_SocketConnectHost, txt_SocketConnectPort })
            {
                // txt_SocketConnectPort reads the key SocketConnectPort, so renaming a box changes
                // the key.
                Box.Text = EE_CommonFunction.EE_getConfig(Box.Name.Substring(4)).Trim();
            }
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // EE_Main opens this form again while SenderCompID is empty, so an empty one is refused.
            if (txt_SenderCompID.Text.Trim() == "")
            {
                EE_CommonFunction.EE_MessageBoxShow("請輸入 SenderCompID", false, "W");
                return;
            }
            foreach (TextBox Box in new[] { txt_SenderCompID, txt_FileSenderCompID, txt_SocketConnectHost, txt_SocketConnectPort })
            {
                EE_SetConfig(Box.Name.Substring(4), Box.Text.Trim());
            }
            Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 寫入 EE_config.cfg: 已有的 Key 行改值, 沒有則加在檔尾
        /// </summary>
        internal static void EE_SetConfig(string Key, string Value)
        {
            string FilePath = EE_CommonFunction.EE_GetPath("", "EE_config.cfg");
            List<string> Lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath, Encoding.Default).ToList() : new List<string>();
            // A line matches when it starts with the key, case-insensitively, followed by optional
            // whitespace and "=". For example, "socketconnectport = 9000" becomes
            // "SocketConnectPort=9001" when 9001 is saved. Only the last match is changed, and a
            // line with leading spaces does not match, so the key is appended instead.
            int Index = Lines.FindLastIndex(x => Regex.IsMatch(x, @"^" + Key + @"[\s]*=", RegexOptions.IgnoreCase));
            if (Index < 0)
            {
                Lines.Add(Key + "=" + Value);
            }
            else
            {
                Lines[Index] = Key + "=" + Value;
            }
            // The file is read and written with the same Encoding.Default, so the other lines keep
            // their text.
            File.WriteAllLines(FilePath, Lines, Encoding.Default);
        }
    }
}
