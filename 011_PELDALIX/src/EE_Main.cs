/*
 * Drives the main MDI window's menus, toolbar buttons and child windows across the logged-out,
 * logged-in and L98 states, and also loads the error-code table and runs the version-update
 * download. EE_SettingItem picks the menu layout from the first row of UsersInfoM and the
 * authority list. It calls EE_CloseForm or EE_OpenForm to move between states, and EE_CloseForm in
 * turn reopens EE_SystemInfo through EE_OpenForm. The open helpers move onto the UI thread and
 * reuse an already open form of the same name instead of showing a second copy, except for
 * click-deal windows, which get numbered names. State is shared through static EE_TmpFile tables
 * and flags such as Internet, errormsg, F001 and UsersInfo, and EE_ChangeVersion holds the UI
 * thread in a DoEvents loop until the background download reports a result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.FileF;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.Quotations;
using PELDALIX.FormC1.WindowsF;
using PELDALIX.iface;


namespace PELDALIX
{
    public partial class EE_Main : Form, EE_ifaceForm
    {
        #region 選單啟動狀態
        /// <summary>
        /// Sets menu and toolbar state for the given mode: "Default" is the logged-out layout,
        /// "Login" applies the user's authority, and "L98" closes the windows and rebuilds the
        /// menus from the preserved user rows. Any other value, such as "L99", runs only the shared
        /// steps at the start and the end. Lv_2on ends as "Y" only for broker type 2, or for type 3
        /// when F008 has more than one row.
        /// </summary>
        public void EE_SettingItem(string type)
        {
            string senderID = "";
            string iniFile = "";
            var brokerType = 0;
            var Lv_2on = "N"; //是否開啟報價功能

            // The first user row decides whether quotation features can be enabled; with no rows
            // Lv_2on stays "N".
            if (UsersInfoM.Rows.Count > 0)
            {
                string BrokerNo = UsersInfoM.Rows[0][0].ToString();
                var userBrokerType = UsersInfoM.Rows[0]["BrokerType"] as string;  // 使用者的卷商角色
                if (userBrokerType == "2" || userBrokerType == "3")
                {
                    Lv_2on = "Y"; // 是否開啟報價功能
                    if (userBrokerType == "3")
                    {
                        // Type-3 brokers keep market making only when F008 has at least two rows;
                        // with zero or one row it is switched off and the reason is logged.
                        if (EE_TmpFile.F008.Rows.Count <= 1)
                        {
                            Lv_2on = "N"; //身分有誤
                            EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "該券商目前無造市商品，關閉造市功能。", string.Empty);
                        }
                    }
                }
            }

            // Column 5 of the user row is parsed as the broker type, and int.Parse throws if it is
            // not an integer string; L99 and an empty UsersInfoM leave it at 0.
            if (type != "L99")
            {
                brokerType = UsersInfoM.Rows.Count > 0 ? int.Parse(UsersInfoM.Rows[0][5].ToString()) : 0;
            }

            if (type == "Default")
            {
                menuEndList.Clear();
                BtnList.Clear();
                // Both language branches hide every top-level menu except FileS and Versions and
                // clear the shortcut keys of their drop-down items, so hidden commands can't be
                // reached by keyboard; only the login caption differs.
                if (EE_TmpFile.Language_System == "en-us")
                {
                    EE_Login.Text = "Login";

                    foreach (ToolStripMenuItem item in menuStrip1.Items)
                    {
                        if (item.Name != "FileS" && item.Name != "Versions")
                        {
                            item.Visible = false;
                            item.HideDropDown();
                            foreach (ToolStripItem torepl in item.DropDownItems)
                            {
                                // The separator is skipped because it is not a ToolStripMenuItem,
                                // and the cast below would throw on it.
                                if (torepl.Name != "toolStripSeparator2")
                                {
                                    ((ToolStripMenuItem) torepl).ShortcutKeys = Keys.None;
                                }
                            }
                        }
                    }
                }
                else
                {
                    EE_Login.Text = "登入";
                    foreach (ToolStripMenuItem item in menuStrip1.Items)
                    {
                        if (item.Name != "FileS" && item.Name != "Versions")
                        {
                            item.Visible = false;
                            item.HideDropDown();
                            foreach (ToolStripItem torepl in item.DropDownItems)
                            {
                                if (torepl.Name != "toolStripSeparator2")
                                {
                                    ((ToolStripMenuItem) torepl).ShortcutKeys = Keys.None;
                                }
                            }
                        }
                    }
                }
                // In the logged-out layout no trading button can be used; only the connection
                // setup menu stays enabled.
                Btn_ClickDeal.Enabled = false;
                Btn_Market.Enabled = false;
                Btn_Quotation.Enabled = false;
                Btn_TradePriceMaintain.Visible = false;
                Btn_TransactionResult.Enabled = false;
                Btn_Trust.Enabled = false;
                Btn_Alert.Visible = false;

                EE_FixSetup.Enabled = true;
                
                iniFile = EE_CommonFunction.EE_GetPath("", "EE_config.cfg");
                senderID = EE_CommonFunction.EE_getConfig("SenderCompID");
                
                // The test amounts to "config file missing or SenderCompID blank". In that case,
                // outside Internet mode, the setup form opens when errpar is 0. In Internet mode,
                // or when the settings exist, the child windows are closed instead.
                if (System.IO.File.Exists(iniFile) == false || System.IO.File.Exists(iniFile) == true && senderID.Trim() == "")
                {
                    
                    if (!EE_TmpFile.Internet)
                    {
                        if (errpar == 0)
                        {
                            EE_CommonFunction.EE_MessageBoxShow("請先設定連線參數!!!!", false, "W");
                            EE_FixSetup FIXSetup = new EE_FixSetup();
                            EE_OpenForm(FIXSetup);
                        }
                    }
                    else
                    {
                        EE_CloseForm();
                    }
                }
                else
                {
                    EE_CloseForm();
                }

                Text = @"造市報價系統";
            }
            else if (type == "Login")
            {
                // After login the same menu item serves as logout, and connection setup is locked.
                EE_Login.Text = "登出";

                var auth = EE_CommonFunction.EE_GetAuthority(brokerType);
                // Authority code 8 selects between the two branches below, and Lv_2on then decides
                // whether the MarketMakingS menu is kept.
                var auth8 = EE_CommonFunction.in_array(auth, 8);
                EE_FixSetup.Enabled = false;

                if (auth8 && Lv_2on == "Y")
                {
                    EE_getAutMenu(brokerType, Lv_2on, false);  // 造市相關(有menuState)		
                    if (EE_TmpFile.Internet)
                    {
                        Btn_Quotation.Visible = false;
                        Btn_Quotation.Enabled = false;
                        Btn_Alert.Enabled = false;
                        Btn_Alert.Visible = false;

                        Btn_ClickDeal.Enabled = false;
                        Btn_ClickDeal.Visible = false;
                    }
                }
                else if (auth8 && Lv_2on == "N")
                {
                    // Without quotation rights every top menu except MarketMakingS is shown.
                    // Hotkeys are restored only for items listed in hotkeyMenu, which undoes the
                    // shortcut removal done in the Default layout.
                    foreach (ToolStripMenuItem item in menuStrip1.Items)
                    {
                        if (item.Name.ToString() != "MarketMakingS")
                        {
                            item.Visible = true;
                            foreach (ToolStripItem toRepl in item.DropDownItems)
                            {
                                if (toRepl.Name != "toolStripSeparator2" && EE_CommonFunction.in_array(hotkeyMenu, toRepl.Name))
                                {
                                    EE_openHotKey((ToolStripMenuItem) toRepl);
                                }
                            }
                        }
                    }
                    Btn_ClickDeal.Enabled = false;
                    Btn_Market.Enabled = false;
                    Btn_Quotation.Enabled = false;
                    Btn_TradePriceMaintain.Visible = false;
                    Btn_TransactionResult.Enabled = true;
                    Btn_Trust.Enabled = true;
                    Btn_Alert.Visible = false;

                    // All system-maintenance entries are hidden before EE_getAutMenu runs for this
                    // broker type.
                    foreach (var o in SyatemMaintainS.DropDownItems)
                    {
                        ((ToolStripMenuItem)o).Visible = false;
                    }
                    EE_getAutMenu(brokerType, Lv_2on, false);  // 非造市相關(無menuState)	
                }
                else
                {
                    foreach (var o in SyatemMaintainS.DropDownItems)
                    {
                        ((ToolStripMenuItem)o).Visible = false;
                    }
                    EE_getAutMenu(brokerType, Lv_2on, false);  // 非造市相關(無menuState)	
                }
                EE_BtnControl();  // 限定功能開啟時執行的程式碼

                // 登入時直接打開連線
                if (Btn_Quotation.Enabled && !EE_TmpFile.Internet)
                {
                    // With quotation enabled outside Internet mode, the alert controls are turned
                    // on, the quotation window opens at once and timer3 starts.
                    Btn_Alert.Enabled = true;
                    EE_QuoteAlarm.Visible = true;

                    EE_CommonFunction.EE_GetPath("Users");

                    EE_Quotation quotation = new EE_Quotation();
                    EE_OpenForm(quotation);
                    timer3.Start();
                }

                if (EE_ClickDeal.Enabled && !EE_TmpFile.Internet)
                {
                    // The click-deal request is sent once per login: C03Start and C07Open are set
                    // and the C03 message goes out. Both the button and the menu item are then
                    // disabled, so this block doesn't send it a second time.
                    C03Start = true;
                    C07Open = true;
                    application.EE_SendFixMessage("點選成交", "Sent", "C03", "00005001");

                    Btn_ClickDeal.Enabled = false;
                    EE_ClickDeal.Enabled = false;
                }

                // The alert controls end up enabled exactly when Btn_Alert is visible.
                if (Btn_Alert.Visible)
                {
                    Btn_Alert.Enabled = true;
                    EE_QuoteAlarm.Enabled = true;
                }
                else
                {
                    Btn_Alert.Enabled = false;
                    EE_QuoteAlarm.Enabled = false;
                }

                MdiChildren.FirstOrDefault(x => x.Name == "EE_Login");
                WindowsS.Enabled = true;
                WindowsS.Visible = true;
                EE_FontSize.Visible = false;
            }
            else if (type == "L98")
            {
                // UsersInfo is copied and emptied before EE_CloseForm and then refilled from the
                // copy, so it is empty while the windows close and holds the same rows afterwards.
                var ar = EE_TmpFile.UsersInfo.Copy();

                EE_TmpFile.UsersInfo.Clear();


                EE_CloseForm();

                foreach (DataRow item in ar.Rows)
                {
                    EE_TmpFile.UsersInfo.ImportRow(item);
                }

                EE_Login.Text = "登出";
                EE_CommonFunction.EE_GetAuthority(brokerType);

                EE_getAutMenu(brokerType, Lv_2on, true);
                EE_BtnControl();//限定功能開啟時執行的程式碼

                EE_FixSetup.Enabled = false;
                // This mode shows the bulletin and turns off every alert control, then calls
                // EE_StopDownlodC28C08.
                EE_bulletin.Visible = true;
                EE_bulletin.Enabled = true;
                EE_FontSize.Visible = false;
                Btn_Alert.Enabled = false;
                Btn_Alert.Visible = false;

                EE_QuoteAlarm.Visible = false;
                EE_QuoteAlarm.Enabled = false;
              
                EE_StopDownlodC28C08();

            }



            // Internet mode overrides every branch above, so the market-making, alert, click-deal
            // and quotation controls end up hidden and disabled in it.
            if (EE_TmpFile.Internet == true)
            {
                MarketMakingS.Visible = false; ;
                MarketMakingS.Enabled = false;
                Btn_Alert.Visible = false;
                Btn_Alert.Enabled = false;
                EE_QuoteAlarm.Visible = false;
                EE_QuoteAlarm.Enabled = false;
                Btn_ClickDeal.Visible = false;
                Btn_ClickDeal.Enabled = false;

                Btn_Quotation.Visible = false;
                Btn_Quotation.Enabled = false;
               
                
            }

            // These menu settings apply in every mode, including L99.
            EE_Version.Visible = true;
            EE_Version.Enabled = true;
            EE_Language.Visible = false;
            EE_IniSetting.Enabled = false;
            EE_IniSetting.Visible = false;
            EE_Proxy.Enabled = false;
            EE_Proxy.Visible = false;
            EE_QuoteAlarmSetup.Enabled = false;
            EE_QuoteAlarmSetup.Visible = false;
        }

        #endregion 選單啟動狀態

        #region "視窗Form控制功能"
        /// <summary>
        /// Shows a form as an MDI child, or brings forward an open form with the same Name, in
        /// which case the new instance is not shown. Does nothing unless this form is an MDI
        /// container. Invoke blocks the calling thread until the UI thread has run the call.
        /// </summary>
        public void EE_OpenForm(Form OpenFor)//新開視窗
        {
            if (!IsMdiContainer)
            {
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new Action<Form>(EE_OpenForm), OpenFor);
                return;
            }

            // Other maximized forms are set back to Normal, but only those reached before a match,
            // because the method returns at the match.
            foreach (Form FC in Application.OpenForms)
            {
                if (FC.Name != Name && FC.WindowState == FormWindowState.Maximized)
                {
                    FC.WindowState = FormWindowState.Normal;
                }
                // EE_ClickDeal windows are never reused here, so repeated opens create new
                // instances.
                if (FC.Name == OpenFor.Name && FC.Name != "EE_ClickDeal")
                {
                    FC.Refresh();
                    if (FC.WindowState == FormWindowState.Minimized)
                    {
                        FC.Activate(); // Mono maximises only the active MDI child
                        FC.WindowState = FormWindowState.Maximized;
                        FC.WindowState = FormWindowState.Normal;
                    }
                    FC.Activate(); // Mono's Focus doesn't activate an MDI child
                    FC.Focus();
                    FC.WindowState = FormWindowState.Normal;
                    Refresh();
                    return;
                }
            }
            // EE_Order is not made an MDI child; it is placed 150 pixels above the bottom of the
            // primary screen and kept on top. Only Top is set, so Left is left as it is.
            if (OpenFor.Name == "EE_Order")
            {
                //視窗顯示在最下方
                OpenFor.StartPosition = FormStartPosition.Manual;
                OpenFor.Top = Screen.PrimaryScreen.Bounds.Bottom - 150;
                OpenFor.TopMost = true;
            }
            else if (OpenFor.Name == "EE_SystemInfo")
            {
                OpenFor.MdiParent = this;
                OpenFor.StartPosition = FormStartPosition.Manual;
                OpenFor.Top = 0;
            }
            else if (OpenFor.Name == "EE_Login")
            {
                // The login form is centred horizontally and placed in the middle of the window
                // height minus 240 pixels. A 1200x900 main window with a 400x300 login form gives
                // Left 400 and Top (900-240-300)/2 = 180.
                OpenFor.MdiParent = this;
                OpenFor.StartPosition = FormStartPosition.Manual;
                OpenFor.Left = (this.Width - OpenFor.Width) / 2;
                OpenFor.Top = (this.Height - 240 - OpenFor.Height) / 2;
                EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "準備 OTCMReadConfig", string.Empty);
                EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "準備 GetIniCode", string.Empty);
            }
            else
            {
                OpenFor.MdiParent = this;
            }

            OpenFor.Show();
        }
        /// <summary>
        /// Like EE_OpenForm, reuses an open form of the same name and restores it if minimized.
        /// From another thread the call is queued to EE_OpenForm with BeginInvoke, which returns
        /// without waiting.
        /// </summary>
        public void EE_OpenFormQ(Form OpenFor) //新開視窗
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Form>(EE_OpenForm), OpenFor);
                return;
            }

            foreach (Form fc in Application.OpenForms)
            {
                if (fc.Name == OpenFor.Name && fc.Name != "EE_ClickDeal")
                {
                    if (fc.WindowState == FormWindowState.Minimized)
                    {
                        fc.WindowState = FormWindowState.Normal;
                    }
                    fc.Activate();
                    fc.Focus();
                    return;
                }
            }
            
            // quoscr is reset to -1 before Show, so only a value of 1 found after this Show puts
            // the form in Normal state.
            PELDALIX.FormC1.MarketMaking.EE_ClickDeal.quoscr = -1;
            OpenFor.MdiParent = this;

            OpenFor.Show();
            if (PELDALIX.FormC1.MarketMaking.EE_ClickDeal.quoscr == 1)
            {
                OpenFor.WindowState = FormWindowState.Normal;
            }
        }
        /// <summary>
        /// Opens a click-deal window under the lowest free number. The first window is plain
        /// EE_ClickDeal and counts as number 1; later ones are EE_ClickDeal_2, EE_ClickDeal_3 and
        /// so on.
        /// </summary>
        public void EE_EE_OpenFormClickDeal(Form OpenFor) //新開視窗 for 點選成交
        {

            if (InvokeRequired)
            {
                BeginInvoke(new Action<Form>(EE_EE_OpenFormClickDeal), OpenFor);
                return;
            }
            List<int> l = new List<int>();
            // Each MDI child whose Name contains EE_ClickDeal contributes its number. The plain
            // name counts as 1; otherwise the text after EE_ClickDeal_ goes through
            // Convert.ToInt32, which throws if that text isn't numeric.
            foreach (Form formTmp in MdiChildren)
            {
                if (formTmp.Name.IndexOf("EE_ClickDeal") > -1)
                {
                    int iIndex = 1;
                    if (formTmp.Name.Length > "EE_ClickDeal_".Length)
                    {
                        iIndex = Convert.ToInt32(formTmp.Name.Substring("EE_ClickDeal_".Length, formTmp.Name.Length - "EE_ClickDeal_".Length));
                    }
                    l.Add(iIndex);
                }
            }
            string sShowChildFormName = "EE_ClickDeal";
            if (l.Count > 0)
            {
                int iMax = l.Max();
                // If the largest number equals the count, numbers 1 to n are taken and n+1 is
                // used, so {1,2} gives EE_ClickDeal_3. Otherwise the first missing number counting
                // from 1 is used, so {1,3} gives EE_ClickDeal_2.
                if (iMax == l.Count)
                {
                    sShowChildFormName = "EE_ClickDeal_" + (l.Count + 1).ToString();
                }
                else
                {
                    for (int iKK = 0; iKK < l.Count; iKK++)
                    {
                        if (l.Exists(x => x == iKK + 1) == false) // 不存在
                        {
                            sShowChildFormName = "EE_ClickDeal_" + (iKK + 1).ToString();
                            break;
                        }
                    }
                }
            }
            // Number 1 always maps to the plain name. With only EE_ClickDeal_2 open, l is {2}, 1
            // is missing, and the new window becomes EE_ClickDeal.
            if (sShowChildFormName.Equals("EE_ClickDeal_1"))
            {
                sShowChildFormName = "EE_ClickDeal";
            }
            // Same quoscr reset and check as in EE_OpenFormQ.
            PELDALIX.FormC1.MarketMaking.EE_ClickDeal.quoscr = -1;
            OpenFor.Name = sShowChildFormName;
            OpenFor.MdiParent = this;
            OpenFor.Show();
            if (PELDALIX.FormC1.MarketMaking.EE_ClickDeal.quoscr == 1)
            {
                OpenFor.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Returns the first open form, MDI child or not, whose Name matches, or null if there is
        /// none.
        /// </summary>
        private Form FindForm(string formName)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == formName)
                    return f;
            }

            return null;
        }

        /// <summary>
        /// Closes every MDI child except login forms, whose buttons are re-enabled. It then closes
        /// specific floating forms by type, prunes the queued error messages, settles the order
        /// window and reopens EE_SystemInfo.
        /// </summary>
        public void EE_CloseForm() //作業之間相互關閉
        {
            // MdiChildren returns an array, so closing forms inside the loop doesn't change the
            // list being walked. A second pass then closes any non-login child still listed.
            foreach (Form FC in MdiChildren)
            {
                if (FC.Name.IndexOf("EE_Login") < 0)//登入作業不關閉
                {
                    FC.Close();//關閉視窗
                }
                else
                {
                    ((EE_Login)FC).EE_ButtonCtrl(true);//開啟按鈕
                }
            }

            foreach (Form FC in MdiChildren)
            {
                if (FC.Name.IndexOf("EE_Login") < 0)//登入作業不關閉
                {
                    FC.Close();//關閉視窗
                }
            }
            // These forms are found by type in Application.OpenForms, and FirstOrDefault closes at
            // most one of each. EE_ClickDeal_N4 is looked up twice, so up to two of them close.
            var qm = Application.OpenForms.OfType<EE_Quotation_Massage>().FirstOrDefault();
            qm?.Close();                //關閉視窗
            var qe = Application.OpenForms.OfType<EE_Order_1>().FirstOrDefault();
            qe?.Close();


            var n4 = Application.OpenForms.OfType<EE_ClickDeal_N4>().FirstOrDefault();
            n4?.Close();
            var n4m = Application.OpenForms.OfType<EE_ClickDeal_N4>().FirstOrDefault();
            n4m?.Close();

            var m2 = Application.OpenForms.OfType<EE_Market_2>().FirstOrDefault();
            m2?.Close();

            var ed = Application.OpenForms.OfType<EE_DownloadState>().FirstOrDefault();
            ed?.Close();
            // This instance is used only for its Name, to find a message box that is already open.
            EE_MessageBox EE_MessageBox = new EE_MessageBox();

            if (EE_TmpFile.errormsg.Rows.Count > 0)
            {
                Form f = FindForm(EE_MessageBox.Name);
                if (f != null)//開啟狀態
                {
                    // With a message box open, rows from index 1 onward are dropped until at most
                    // two remain. The loop stops early if row 1 is the same-user disconnect
                    // notice, so that notice is kept.
                    while (EE_TmpFile.errormsg.Rows.Count > 2)
                    {
                        if (EE_TmpFile.errormsg.Rows[1]["msg"].ToString() == "相同使用者登入,您將被切斷連線 !")
                        {
                            break;
                        }
                        EE_TmpFile.errormsg.Rows.RemoveAt(1);
                    }

                    // With more than one row left, a row 1 marked Type true is removed. The open
                    // box is closed unless row 0 is the same-user notice, in which case all rows
                    // after row 0 are removed.
                    if (EE_TmpFile.errormsg.Rows.Count > 1)
                    {
                        while (EE_TmpFile.errormsg.Rows.Count > 1)
                        {
                            if (EE_TmpFile.errormsg.Rows[1]["Type"].Equals(true))
                            {
                                EE_TmpFile.errormsg.Rows.RemoveAt(1);
                            }
                            if (EE_TmpFile.errormsg.Rows[0]["msg"].ToString() != "相同使用者登入,您將被切斷連線 !")
                            {
                                f.Close();
                            }
                            else
                            {
                                if (EE_TmpFile.errormsg.Rows.Count > 1)
                                {
                                    while (EE_TmpFile.errormsg.Rows.Count > 1)
                                    {
                                        EE_TmpFile.errormsg.Rows.RemoveAt(1);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a single row of Type true, the open box is closed unless its
                        // message is the password retry prompt.
                        if (EE_TmpFile.errormsg.Rows[0]["Type"].Equals(true))
                        {
                            if (EE_TmpFile.errormsg.Rows[0]["msg"].ToString() != "密碼錯誤,重試?")
                            {
                                f.Close();
                            }
                            else
                            {
                                if (EE_TmpFile.errormsg.Rows.Count > 1)
                                {
                                    while (EE_TmpFile.errormsg.Rows.Count > 1)
                                    {
                                        EE_TmpFile.errormsg.Rows.RemoveAt(1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An open EE_Order sets EE_TmpFile.msg. The order is closed, with msg cleared, only
            // when no message box is open, so it stays up beside a pending message.
            var em = Application.OpenForms.OfType<EE_MessageBox>().FirstOrDefault();
            var order = Application.OpenForms.OfType<EE_Order>().FirstOrDefault(); ;
            if (order != null)
            {
                EE_TmpFile.msg = true;
            }
            if (order != null && em == null)
            {
                EE_TmpFile.msg = false;
                order.Close();
            }
            // EE_OpenForm reuses an EE_SystemInfo that is already open, so this new instance is
            // shown only when none exists.
            EE_SystemInfo EE_SystemInfo = new EE_SystemInfo();
            EE_OpenForm(EE_SystemInfo);
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "完成關閉各視窗", string.Empty);
        }

        #endregion

        #region "登入對話框"

        /// <summary>
        /// Loads the error-code table from SystemData\Error.tbl into EE_TmpFile.F001, one row per
        /// line, read with the system default encoding; File.ReadLines throws if the file is
        /// missing.
        /// </summary>
        public void EE_LoginFix()
        {
            var SystemPath = EE_CommonFunction.EE_GetPath("SystemData");
            string FileName = SystemPath + @"\Error.tbl"; //Error.tbl錯誤檔存檔路徑

            IEnumerable<string> lines = System.IO.File.ReadLines(FileName, Encoding.Default);

            EE_DT Table = new EE_DT();
            DataTable dt001 = Table.DT001();
            foreach (string line in lines)
            {
                if (line != null)
                {
                    var m_row = dt001.NewRow();

                    string[] str = null;

                    // The one fixed 99 line has no '=' and is split by position: the first two
                    // characters are the code and the rest is the description.
                    if (line.ToString() == "99請重新登入系統")
                    {
                        m_row["code"] = line.Substring(0, 2);
                        m_row["description"] = line.Substring(2, line.Length - 2);
                    }
                    else
                    {
                        // Other lines split on '=', so "12=text" gives code 12 and description
                        // text. A line without '=' gets only a code, and any text after a second
                        // '=' is dropped.
                        str = line.Split('=');
                        m_row["code"] = str[0].ToString();
                        if (str.Length > 1)
                        {
                            m_row["description"] = str[1].ToString();
                        }
                    }                    

                    dt001.Rows.Add(m_row);
                }
            }
            EE_TmpFile.F001 = dt001;
        }

        #endregion
        #region "一般提示對話框"

        /// <summary>
        /// Shows msg through the common message box with type "E".
        /// </summary>
        public void EE_ShowMsg(string msg)
        {
            EE_CommonFunction.EE_MessageBoxShow(msg, false, "E");
        }


        #endregion
        #region "圖形處理"
        /// <summary>
        /// Loads each toolbar button's image by file name.
        /// </summary>
        private void EE_SetThisImage()//載入圖形
        {
            Btn_Market.Image = EE_CommonFunction.EE_SetImage("qmark_.png");
            Btn_TransactionResult.Image = EE_CommonFunction.EE_SetImage("finsearch.png");
            Btn_Trust.Image = EE_CommonFunction.EE_SetImage("trust.png");
            Btn_Quotation.Image = EE_CommonFunction.EE_SetImage("order.png");
            Btn_ClickDeal.Image = EE_CommonFunction.EE_SetImage("order_4.png");
            
            Btn_TradePriceMaintain.Image = EE_CommonFunction.EE_SetImage("price.png");
        }

        #endregion

        /// <summary>
        /// Writes the four status texts to lb_info1 through lb_info4 in order.
        /// </summary>
        public void EE_SetLbInfo(string info1, string info2, string info3, string info4)
        {
            lb_info1.Text = info1;
            lb_info2.Text = info2;
            lb_info3.Text = info3;
            lb_info4.Text = info4;

        }

        /// <summary>
        /// Downloads and unpacks an update. It clears Update\DownLoad, starts bgWorker_DL and waits
        /// on the UI thread for its result. It then unzips the archive named after
        /// strChangeVersionFileCode and starts timerChangeVersion. A failed download or unzip logs
        /// out and calls EE_CloseAndExit.
        /// </summary>
        private void EE_ChangeVersion()
        {
            EE_DownloadState dlState = new EE_DownloadState();
            dlState.Show();
            dlState.TopMost = true;
            dlState.EE_ChangeMsg("準備下載更新檔案");
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "準備下載更新檔案", string.Empty);
            // In Internet mode the file code is forced to 091; otherwise the code already stored
            // in strChangeVersionFileCode is used.
            if (EE_TmpFile.Internet)
            {
                strChangeVersionFileCode = "091";
            }

            dlState.EE_ChangeMsg("刪除舊檔(更新檔)");
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "刪除舊檔(更新檔)", string.Empty);
            EE_CommonFunction.EE_DeleteFolder("Update\\DownLoad");

            dlState.EE_ChangeMsg("開始下載檔案");
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "開始下載檔案(更新檔)" + strChangeVersionFileCode, string.Empty);
            dlState.EE_StartPgBar();

            bgWorker_DL.RunWorkerAsync();
            int iBusyCount = 0;
            // Polls until strChangeVersionDLState is non-empty. Each pass sleeps 1 ms and pumps
            // messages with DoEvents so the window and the status form keep repainting. It gives
            // up after about 10,000 passes.
            while (string.IsNullOrEmpty(strChangeVersionDLState))
            {
                Thread.Sleep(1);
                Application.DoEvents();
                if (iBusyCount++ > 10000)
                {
                    break;
                }
            }
            // Success is signalled by the state equalling this form's Name. An empty state after
            // the timeout, or any other value, counts as failure.
            if (strChangeVersionDLState != Name)
            {
                EE_CommonFunction.EE_MessageBoxShow("檔案下載失敗!或至興櫃網站下載檔案" + Environment.NewLine + "程式即將關閉!", false, "E");
                EE_LogoutAct();
                EE_CloseAndExit();
            }

            dlState.EE_FinPgBar();

            dlState.EE_ChangeMsg("檔案下載完成，開始解壓縮");
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "檔案下載完成，開始解壓縮" + strChangeVersionFileCode, string.Empty);
            var srcFile = strChangeVersionFileCode + ".zip";

            // For code 091 this is the path to 091.zip under Update\DownLoad, and removing
            // "091.zip" from that path gives the folder it is extracted into.
            var destPath = EE_CommonFunction.EE_GetPath("Update\\DownLoad", srcFile);
            if (EE_CommonFunction.EE_UnZipFiles(destPath, destPath.Replace(strChangeVersionFileCode + ".zip", ""), ""))
            {
                // After a successful unzip IsChangeVersion is reset, the user is logged out and
                // timerChangeVersion takes over.
                IsChangeVersion = false; //完成指標重設
                EE_LogoutAct();
                timerChangeVersion.Start();
            }
            else
            {
                EE_CommonFunction.EE_MessageBoxShow("檔案壓縮失敗!或至興櫃網站下載檔案" + Environment.NewLine + "程式即將關閉!", false, "E");
                EE_LogoutAct();
                EE_CloseAndExit();
            }
        }
    }
}
