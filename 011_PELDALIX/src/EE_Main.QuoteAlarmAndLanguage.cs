/*
 * Builds and shows low-quote-quantity alerts, and handles the language and font-size menu clicks
 * of the main form. EE_SetQuoteAlarm reads the user's QuoteAlarm2.log and refills the shared
 * EE_TmpFile.DT_Alert table, and EE_ShowQuoteAlarm then summarises that table on Btn_Alert, so Set
 * must run before Show for the button to be current. The language handlers switch the application
 * UI culture, and UpdateLanguageMenus syncs the menu checks when that culture changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace PELDALIX
{
    public partial class EE_Main : Form, iface.EE_ifaceForm
    {
        /// <summary>
        /// 報價量檢查(&玩股網警示)
        /// </summary>
        private void EE_SetQuoteAlarm() {
            DataTable alertDT = EE_Data.EE_TmpFile.DT_Alert;
            DataTable 帳號DT = EE_Data.EE_TmpFile.UsersInfo;
            DataTable 報價DT = EE_Data.EE_TmpFile.F008;
            // Clearing first makes each call rebuild the alert list from scratch instead of
            // appending to the previous run.
            alertDT.Clear();

            
            // Assumes UsersInfo has at least one row; the broker ID selects which quote settings
            // table is loaded.
            string BID = EE_Data.EE_TmpFile.UsersInfo.Rows[0]["BrokerID"].ToString();
            DataTable 設定DT =App_Code.EE_CommonFunction.EE_GetDT008(BID,true,false);//報價設定檔

            string folderpath = App_Code.EE_CommonFunction.EE_GetPath("Users");

            // The log lives under the Users folder, in a subfolder named by column 3 of the first
            // UsersInfo row; reading a missing file throws.
            string filepath = folderpath + "\\" + 帳號DT.Rows[0][3].ToString() + "\\QuoteAlarm2.log";

            var lines = System.IO.File.ReadLines(filepath, Encoding.Default);
            string R玩股網警示 = "";
            // seq starts at 1 and rises only when a row is added, so alert numbers stay
            // contiguous.
            int r = 1;
            

            foreach (var line in lines)
            {
                DateTime dt = DateTime.Now;
                if (line != "")
                {
                    // Each non-empty line must be at least 8 characters: the first six are the
                    // stock ID and index 7 is the Y/N flag.
                    R玩股網警示 = line.Substring(7, 1);
                    if (R玩股網警示 == "Y") {
                        #region 玩股網報價量警示
                            
                            DataRow tmpRow = alertDT.NewRow();
                            // Single quotes are doubled so the ID cannot break the
                            // DataTable.Select filter string.
                            DataRow[] dr1 = 報價DT.Select("Value='" + line.Substring(0, 6).Replace("'", "''") + "'");
                            DataRow dr2 = 設定DT.AsEnumerable().FirstOrDefault(x => x["stockID"].ToString() == line.Substring(0, 6));

                            // Stocks missing from the settings table are skipped even if their
                            // quote quantity is zero.
                            if (dr2 != null)
                            {
                                // The buy side is tested first, so a stock with both quantities at
                                // "0" gets only the buy alert.
                                if (dr1.Count() > 0 && dr1[0]["BLastQty"].ToString() == "0")
                                {
                                    tmpRow["seq"] = r++;
                                    tmpRow["stockID"] = line.Substring(0, 6);
                                    tmpRow["cont"] = line.Substring(0, 6) + " (買)報價數量不足，請報價";
                                    // The time packs into an int, e.g. 13:05:09.123 gives
                                    // "130509123", which fits because the largest value is
                                    // 235959999.
                                    tmpRow["showTime"] = int.Parse(dt.ToString("HHmmssfff"));
                                    alertDT.Rows.Add(tmpRow);
                                }
                                else if (dr1.Count() > 0 && dr1[0]["SLastQty"].ToString() == "0")
                                {
                                    tmpRow["seq"] = r++;
                                    tmpRow["stockID"] = line.Substring(0, 6);
                                    tmpRow["cont"] = line.Substring(0, 6) + " (賣)報價數量不足，請報價";
                                    tmpRow["showTime"] = int.Parse(dt.ToString("HHmmssfff"));
                                    alertDT.Rows.Add(tmpRow);
                                }
                            }
                           
                        
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// 呈現左下方 報價量檢查(&玩股網警示)
        /// </summary>
        private void EE_ShowQuoteAlarm() {
            DataTable alertDT=EE_Data.EE_TmpFile.DT_Alert;
            StringBuilder sb = new StringBuilder();
            if (alertDT.Rows.Count > 0) {
                int i = 0;
                sb.Append("報價量不足：");
                // At most four alerts are shown; each contributes "ID(side)、", e.g. stock "2330  "
                // with a buy alert gives "2330(買)、".
                foreach (DataRow row in alertDT.Rows)
                {
                    string Bid = row["cont"].ToString().IndexOf("買") > -1 ? "買" : "";
                    string Ask = row["cont"].ToString().IndexOf("賣") > -1 ? "賣" : "" ;
                    string res = string.Empty;

                    // Each row is written by one branch of EE_SetQuoteAlarm, so normally only one
                    // of Bid and Ask is set.
                    if (!string.IsNullOrEmpty(Bid) && !string.IsNullOrEmpty(Ask))
                    {
                        res = Bid + "/" + Ask;
                    }
                    else {
                        res = Bid + Ask;
                    }
                    
                    sb.Append(row["stockID"].ToString().TrimEnd() + "(" + res + ")" + "、");
                    i += 1;
                    if (i >= 4) { 
                        break;
                    }
                }
            }
            // Drops the trailing "、"; with no alerts the button text becomes empty.
            Btn_Alert.Text = sb.ToString().Length > 0 ? sb.ToString().Substring(0, sb.ToString().Length - 1) : string.Empty ;
        }
        private void Chinese_Click(object sender, EventArgs e) {
            string culture = "zh-TW";
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(culture);
            Infralution.Localization.CultureManager.ApplicationUICulture = cultureInfo;
            EE_Data.EE_TmpFile.Language_System = culture;
            Chinese.CheckState = CheckState.Checked;
        }
        private void English_Click(object sender, EventArgs e)
        {
            string culture = "en-us";
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(culture);
            Infralution.Localization.CultureManager.ApplicationUICulture = cultureInfo;
            EE_Data.EE_TmpFile.Language_System = culture;
        }
        private void UpdateLanguageMenus()
        {
            System.Globalization.CultureInfo culture = Infralution.Localization.CultureManager.ApplicationUICulture;
            // TwoLetterISOLanguageName maps "en-us" to "en" and "zh-TW" to "zh"; any other culture
            // leaves both items unchecked.
            English.Checked = culture.TwoLetterISOLanguageName == "en";
            Chinese.Checked = culture.TwoLetterISOLanguageName == "zh";
        }

        /// <summary>
        /// Runs after a culture change, which keeps the menu checks in step with either language
        /// handler.
        /// </summary>
        private void LanguageManager_UICultureChanged(System.Globalization.CultureInfo newCulture)
        {
            UpdateLanguageMenus();
        }

        /// <summary>
        /// The three font handlers differ only in point size (9, 10.5, 12) and apply the new font
        /// to both the form and menuStrip1.
        /// </summary>
        private void EE_FontSmall_Click(object sender, EventArgs e)
        {
            var font = new System.Drawing.Font("", 9.0f);
            this.Font = font;
            menuStrip1.Font = font;
        }

        private void EE_FontNormal_Click(object sender, EventArgs e)
        {
            var font = new System.Drawing.Font("", 10.5f);
            this.Font = font;
            menuStrip1.Font = font;
        }

        private void EE_FontBig_Click(object sender, EventArgs e)
        {
            var font = new System.Drawing.Font("", 12.0f);
            this.Font = font;
            menuStrip1.Font = font;
        }
    }
}
