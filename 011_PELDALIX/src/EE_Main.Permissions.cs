/*
 * Decides which menus, menu entries and toolbar buttons a logged-in user sees, and drives the
 * clock and the scrolling message label. EE_getAutMenu splits the authority value into groups, and
 * each group calls one filler method: a broker variant or a plain one, chosen by IsBroker. The
 * fillers append controls to the shared fields menuList (top-level menus), menuEndList (drop-down
 * entries) and BtnList. EE_getAutMenu then removes duplicates, optionally narrows the lists for a
 * partial login, and applies them to menuStrip1 by matching Name. EE_BtnControl reads the
 * menuEndList that EE_getAutMenu leaves behind, so it must run after it to reflect that filtering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using PELDALIX;
using PELDALIX.App_Code;

namespace PELDALIX
{
    public partial class EE_Main : System.Windows.Forms.Form, iface.EE_ifaceForm
    {
        /// <summary>
        /// parameter:會員使用者權限
        /// </summary>
        private void EE_getAutMenu(int authority, string IsBroker, bool bPartialLogin)
        {
            //權級
            int[] group_id = EE_CommonFunction.EE_GetAuthority(authority);

            //排除重複選單
            var noDupli_group_id = group_id.Distinct();

            // The three shared lists are emptied first because every filler only appends; without
            // this, a second login in the same form would keep the previous user's grants on top
            // of the new ones.
            menuList.Clear();
            BtnList.Clear();
            menuEndList.Clear();

            // Each distinct group runs its filler once, in the order returned by EE_GetAuthority,
            // and grants from all groups accumulate as a union. For example, groups {2, 16} for a
            // non-broker give EE_Aut2's items plus EE_Aut16's items (EE_Order, EE_OrderB,
            // EE_OrderH, TrustS and so on). ToList materializes the query before the loop body
            // runs.
            foreach (var item in noDupli_group_id.OfType<int>().ToList())
            {
                // Only the powers of two from 1 to 1024 have a case. Any other value, such as 0 or
                // 2048, matches nothing and grants nothing.
                switch (item)
                {
                    case 1:
                        // The choice compares the string with "N" exactly and is case-sensitive.
                        // "N" selects the EE_Aut fillers, and any other value, including null, "n"
                        // or "Y", selects the EE_IsBrokerAut fillers.
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut1(item);
                        }
                        else
                        {
                            EE_IsBrokerAut1(item);
                        }
                        break;
                    case 2:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut2(item);
                        }
                        else
                        {
                            EE_IsBrokerAut2(item);
                        }
                        break;
                    case 4:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut4(item);
                        }
                        else
                        {
                            EE_IsBrokerAut4(item);
                        }
                        break;
                    case 8:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut8(item);
                        }
                        else
                        {
                            EE_IsBrokerAut8(item);
                        }
                        break;
                    case 16:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut16(item);
                        }
                        else
                        {
                            EE_IsBrokerAut16(item);
                        }
                        break;
                    case 32:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut32(item);
                        }
                        else
                        {
                            EE_IsBrokerAut32(item);
                        }
                        break;
                    case 64:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut64(item);
                        }
                        else
                        {
                            EE_IsBrokerAut64(item);
                        }
                        break;
                    case 128:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut128(item);
                        }
                        else
                        {
                            EE_IsBrokerAut128(item);
                        }
                        break;
                    case 256:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut256(item);
                        }
                        else
                        {
                            EE_IsBrokerAut256(item);
                        }
                        break;
                    case 512:
                        if (IsBroker == "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_Aut512(item);
                        }
                        else
                        {
                            EE_IsBrokerAut512(item);
                        }
                        break;
                    case 1024:
                        // Group 1024 has a filler only on the broker side. A user with IsBroker
                        // "N" gets nothing from this group, and Btn_Alert is not touched.
                        if (IsBroker != "N")
                        {//2017/08/01 修改經紀商才有使用的情況導致獨資證券公司無法使用
                            EE_IsBrokerAut1024(item);
                        }
                        break;
                }
            }

            //建構選單

            if (menuList != null && menuEndList != null)
            {
                // Distinct compares the menu items by reference, so a control added by several
                // groups, or twice by one filler, appears once. The query is lazy: it reads
                // menuList and menuEndList again each time it is enumerated, until the ToList
                // calls at the end of the method.
                IEnumerable<ToolStripMenuItem>
                    noDupliMenuList = menuList.Distinct(),
                    noDupliMenuEndList = menuEndList.Distinct();

                // A partial login keeps only the allowed names that the groups already granted, so
                // it can narrow the result but never add to it. For example, a non-broker with
                // only group 2 has DealSearchS but no ReportFileS, so only DealSearchS survives at
                // top level. Of its drop-down entries, only EE_TransactionResult and EE_bulletin
                // survive.
                if (bPartialLogin)
                {
                    List<ToolStripMenuItem>
                        newMenuList = new List<ToolStripMenuItem>(),
                        newMenuEndList = new List<ToolStripMenuItem>();

                    foreach (var m in noDupliMenuList)
                    {
                        // The filter matches by Name, so renaming either menu control in the
                        // designer silently drops it from partial logins.
                        if (m.Name == "DealSearchS" || m.Name == "ReportFileS")
                        {
                            newMenuList.Add(m);
                        }
                    }

                    foreach (var m in noDupliMenuEndList)
                    {
                        // The same Name-based rule applies to these six drop-down entries.
                        if (m.Name == "EE_TransactionResult" || m.Name == "EE_Reports" || m.Name == "EE_DailyTrades" || m.Name == "EE_DailyQuotation" || m.Name == "EE_DailyMarketOrders" || m.Name == "EE_bulletin")
                        {
                            newMenuEndList.Add(m);
                        }
                    }

                    noDupliMenuList = newMenuList;
                    noDupliMenuEndList = newMenuEndList;
                }

                // Every top-level item is cast to ToolStripMenuItem, so any other item type placed
                // directly on menuStrip1 would throw InvalidCastException here.
                foreach (var item in menuStrip1.Items)
                {
                    ToolStripMenuItem _item = (ToolStripMenuItem)item;
                    // Items with these five names are skipped entirely. Neither they nor their
                    // drop-down entries have their visibility changed here. For the same reason,
                    // fillers that add FileS, Versions or EE_FontSize to menuList have no effect
                    // on those items through this loop.
                    if (_item.Name != "FileS" && _item.Name != "WindowsS" && _item.Name != "VerToolStripMenuItem" && _item.Name != "EE_FontSize" && _item.Name != "Versions")
                    {
                        // The match is by Name, not by reference. An entry in menuList that is not
                        // a top-level item (for example EE_ClickDeal from the 128 fillers) affects
                        // a top-level item only if one shares its name.
                        var IEN = noDupliMenuList.AsEnumerable().FirstOrDefault(x => x.Name == _item.Name);
                        // Hiding and disabling go together, so an item that is not granted also
                        // cannot be triggered through its shortcut while hidden.
                        if (IEN == null)
                        {
                            _item.Visible = false;
                            _item.Enabled = false;
                        }
                        else
                        {
                            _item.Visible = true;
                            _item.Enabled = true;
                        }

                        // Drop-down entries are updated even when their parent was just hidden, so
                        // their state is correct if the parent is shown later.
                        foreach (var subItem in _item.DropDownItems)
                        {
                            // The cast goes to ToolStripItem rather than ToolStripMenuItem, so
                            // separators pass through too. A separator whose name is not in
                            // menuEndList is hidden like any other entry.
                            ToolStripItem _subItem = (ToolStripItem)subItem;

                            var IEN_item = noDupliMenuEndList.AsEnumerable().FirstOrDefault(x => x.Name == _subItem.Name);
                            if (IEN_item == null)
                            {
                                _subItem.Visible = false;
                                _subItem.Enabled = false;
                            }
                            else
                            {
                                _subItem.Visible = true;
                                _subItem.Enabled = true;

                                // Hotkeys are attached only to entries that are shown, and only
                                // when EE_CommonFunction.in_array finds the entry's name in
                                // hotkeyMenu. The name test runs first, which keeps
                                // toolStripSeparator2 away from the ToolStripMenuItem cast that
                                // EE_openHotKey receives.
                                if (_subItem.Name != "toolStripSeparator2" && EE_CommonFunction.in_array(hotkeyMenu, _subItem.Name)) this.EE_openHotKey((ToolStripMenuItem)_subItem);
                            }
                        }
                    }
                }

                // ToList evaluates the lazy Distinct or partial-login lists before the fields are
                // replaced. Later readers, such as EE_BtnControl, then see only the deduplicated
                // and possibly narrowed set.
                menuList = noDupliMenuList.ToList();
                menuEndList = noDupliMenuEndList.ToList();

            }

        }

        /// <summary>
        /// 前台-承銷商
        /// </summary>

        #region EE_IsBrokerAut
        private void EE_IsBrokerAut1(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            // Broker group 1 is EE_Aut1 plus MarketMakingS at top level and EE_NetStatus among the
            // entries. It grants no drop-down entry for order entry (EE_Order or EE_OrderB), only
            // the history EE_OrderH together with the daily reports.
            menuList.Add(QuotationsS);
            menuList.Add(TrustS);
            menuList.Add(DealSearchS);
            menuList.Add(ReportFileS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_NetStatus);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_Reports);
            menuEndList.Add(EE_DailyTrades);
            menuEndList.Add(EE_DailyOrders);//2021/01/12-新增當日委託
            menuEndList.Add(EE_DailyQuotation);
            menuEndList.Add(EE_DailyMarketOrders);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Broker group 2 extends EE_Aut2 with MarketMakingS, quote and click-deal entries, trade
        /// declaration, release permit, quote alarms and their settings, and two more buttons. It
        /// also shows Btn_Alert. Btn_Alert is a single shared flag, so among groups 2, 256, 512 and
        /// 1024, whichever filler runs last in the loop decides its final visibility.
        /// </summary>
        private void EE_IsBrokerAut2(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            menuList.Add(DealSearchS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_QuoteAlarmSetup);
            menuList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);
            
            //2021/12/22 合併5.05
            BtnList.Add(Btn_Quotation);
            BtnList.Add(Btn_ClickDeal);


            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);

            //2021/12/22 合併5.05
            menuEndList.Add(EE_Quotation);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(EE_TradeDeclare);//1041214-F6交易申報 權限為3與EE_TransactionResult相同，因此放在同樣位置
            menuEndList.Add(EE_NetStatus);//2021/03/02-#27345【上櫃債券等價格資訊整合平台】上櫃債整合平台系統回測需求

            menuEndList.Add(EE_ReleasePermit);//1041220-「附錄5.投輸入作業須知軟體操作」新增EE_ReleasePermit和EE_QuoteAlarm
            menuEndList.Add(EE_QuoteAlarm);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_QuoteAlarmSetup);
            menuEndList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);

            //2021/12/22 合併5.05
            Btn_Alert.Visible = true;
        }


        /// <summary>
        /// Broker group 4 is EE_Aut4 plus EE_StockContact, both as a top-level entry and as a
        /// drop-down entry.
        /// </summary>
        private void EE_IsBrokerAut4(int authority)
        {
            //選單
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_BrokerContact);
            menuList.Add(EE_StockContact);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_BrokerContact);
            menuEndList.Add(EE_StockContact);//1041220-「附錄5.投輸入作業須知軟體操作」新增證券商聯絡資料維護
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Broker group 8 is the widest broker grant. It covers every order entry, all daily
        /// reports, both contact maintenances and the quote features, but it adds no toolbar
        /// buttons. FileS, Versions and EE_FontSize in menuList are names the top-level loop skips.
        /// </summary>
        private void EE_IsBrokerAut8(int authority)
        {
            //選單
            menuList.Add(FileS);
            menuList.Add(MarketMakingS);
            menuList.Add(DealSearchS);
            menuList.Add(TrustS);//2016/01/12 fix 經紀商有此權限便增加此選單
            menuList.Add(QuotationsS);
            menuList.Add(ReportFileS);
            menuList.Add(SyatemMaintainS);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(Versions);
            menuList.Add(EE_FontSize);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);

            //2021/12/22 合併5.05
            menuEndList.Add(EE_Quotation);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(EE_TradeDeclare);//1041214-F6交易申報 權限為3與EE_TransactionResult相同，因此放在同樣位置
            menuEndList.Add(EE_NetStatus);//2021/03/02-#27345【上櫃債券等價格資訊整合平台】上櫃債整合平台系統回測需求
            menuEndList.Add(EE_QuoteAlarm);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Order);
            menuEndList.Add(EE_OrderB);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_Reports);
            menuEndList.Add(EE_DailyTrades);
            menuEndList.Add(EE_DailyOrders);//2021/01/12-新增當日委託
            menuEndList.Add(EE_DailyQuotation);
            menuEndList.Add(EE_DailyMarketOrders);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_BrokerContact);
            menuEndList.Add(EE_StockContact);
            menuEndList.Add(EE_QuoteAlarmSetup);
            menuEndList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Broker group 16 adds exactly the same controls as EE_Aut16, so for this group IsBroker
        /// makes no difference.
        /// </summary>
        private void EE_IsBrokerAut16(int authority)
        {
            //選單
            menuList.Add(DealSearchS);
            menuList.Add(TrustS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);
            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Order);
            menuEndList.Add(EE_OrderB);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Broker group 32 adds exactly the same controls as EE_Aut32.
        /// </summary>
        private void EE_IsBrokerAut32(int authority)
        {
            //選單
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Broker group 64 is EE_Aut64 plus MarketMakingS, click deal with its button, and
        /// EE_NetStatus.
        /// </summary>
        private void EE_IsBrokerAut64(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            menuList.Add(DealSearchS);
            menuList.Add(TrustS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);
            BtnList.Add(Btn_ClickDeal);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(EE_NetStatus);//2021/03/02-#27345【上櫃債券等價格資訊整合平台】上櫃債整合平台系統回測需求
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Order);
            menuEndList.Add(EE_OrderB);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Broker group 128 is a narrow click-deal grant. Compared with EE_Aut128 it adds
        /// SyatemMaintainS and EE_QuoteAlarmSetup, but like EE_Aut128 it leaves out EE_SystemInfo
        /// and EE_Exit.
        /// </summary>
        private void EE_IsBrokerAut128(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            menuList.Add(EE_ClickDeal);
            menuList.Add(SyatemMaintainS);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
            menuEndList.Add(EE_QuoteAlarmSetup);
        }


        /// <summary>
        /// Broker group 256 grants the same set as broker group 2, including showing Btn_Alert.
        /// EE_QuoteAlarmSetup is added to menuEndList twice, which Distinct collapses to one entry.
        /// </summary>
        private void EE_IsBrokerAut256(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            menuList.Add(DealSearchS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_QuoteAlarmSetup);
            //2021/12/22 合併5.05合併專案File all
            menuList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);
            // This addition duplicates the one further down and has no effect after Distinct.
            menuEndList.Add(EE_QuoteAlarmSetup);
            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //2021/12/22 合併5.05合併專案File all
            BtnList.Add(Btn_Quotation);
            BtnList.Add(Btn_ClickDeal);


            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);

            //2021/12/22 合併5.05合併專案File all
            menuEndList.Add(EE_Quotation);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(EE_TradeDeclare);//1041214-F6交易申報 權限為3與EE_TransactionResult相同，因此放在同樣位置
            menuEndList.Add(EE_NetStatus);//2021/03/02-#27345【上櫃債券等價格資訊整合平台】上櫃債整合平台系統回測需求

            //2021/12/22 合併5.05合併專案File all
            menuEndList.Add(EE_ReleasePermit);//1041220-「附錄5.投輸入作業須知軟體操作」新增EE_ReleasePermit和EE_QuoteAlarm
            menuEndList.Add(EE_QuoteAlarm);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_QuoteAlarmSetup);
            //2021/12/22 合併5.05合併專案File all
            menuEndList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);

            //2021/12/22 合併5.05合併專案File all
            Btn_Alert.Visible = true;
        }


        /// <summary>
        /// Broker group 512 grants the same set as broker group 2 except EE_TradeDeclare, and it
        /// also shows Btn_Alert.
        /// </summary>
        private void EE_IsBrokerAut512(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            menuList.Add(DealSearchS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_QuoteAlarmSetup);
            //2021/12/22 合併5.05合併專案File all
            menuList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //2021/12/22 合併5.05合併專案File all
            BtnList.Add(Btn_Quotation);
            BtnList.Add(Btn_ClickDeal);


            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);

            //2021/12/22 合併5.05合併專案File all
            menuEndList.Add(EE_Quotation);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(EE_NetStatus);//2021/03/02-#27345【上櫃債券等價格資訊整合平台】上櫃債整合平台系統回測需求

            //2021/12/22 合併5.05合併專案File all
            menuEndList.Add(EE_ReleasePermit);//1041220-「附錄5.投輸入作業須知軟體操作」新增EE_ReleasePermit和EE_QuoteAlarm
            menuEndList.Add(EE_QuoteAlarm);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_QuoteAlarmSetup);
            //2021/12/22 合併5.05合併專案File all
            menuEndList.Add(EE_QuoteSetting);//1041220-「附錄5.投輸入作業須知軟體操作」新增訊息設定
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);

            //2021/12/22 合併5.05合併專案File all
            Btn_Alert.Visible = true;
        }
        /// <summary>
        /// Broker group 1024 grants only basic entries (login, system info, exit, user maintenance,
        /// bulletin and windows) and hides Btn_Alert. If it runs after group 2, 256 or 512, the
        /// alert button ends up hidden.
        /// </summary>
        private void EE_IsBrokerAut1024(int authority)
        {
            //選單
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);

            //2021/12/22 合併5.05合併專案File all
            Btn_Alert.Visible = false;
        }
        #endregion

        /// <summary>
        /// 前台-券商
        /// </summary>
        #region EE_Aut
        private void EE_Aut1(int authority)
        {
            //選單
            menuList.Add(QuotationsS);
            // The non-broker fillers never add MarketMakingS except EE_Aut128, and they never
            // touch Btn_Alert. Group 1 grants the daily reports and order history (EE_OrderH) but
            // no order entry.
            menuList.Add(TrustS);
            menuList.Add(DealSearchS);
            menuList.Add(ReportFileS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);
            //工具列按鈕
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_Reports);
            menuEndList.Add(EE_DailyTrades);
            menuEndList.Add(EE_DailyOrders);//2021/01/12-新增當日委託
            menuEndList.Add(EE_DailyQuotation);
            menuEndList.Add(EE_DailyMarketOrders);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker groups 2, 256 and 512 add identical controls: deal search, quotations, the
        /// transaction result and the market, with two buttons.
        /// </summary>
        private void EE_Aut2(int authority)
        {
            //選單
            menuList.Add(DealSearchS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker group 4 is group 32 plus EE_BrokerContact.
        /// </summary>
        private void EE_Aut4(int authority)
        {
            //選單
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_BrokerContact);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);


            //工具列按鈕
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_BrokerContact);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker group 8 adds order entry (EE_Order, EE_OrderB), the daily reports and broker
        /// contacts but no buttons. Unlike group 1, it does not add EE_UserMaintain to menuList.
        /// </summary>
        private void EE_Aut8(int authority)
        {
            //選單
            menuList.Add(FileS);
            menuList.Add(DealSearchS);
            menuList.Add(TrustS);//2016/01/12 fix 經紀商有此權限便增加此選單
            menuList.Add(QuotationsS);
            menuList.Add(ReportFileS);
            menuList.Add(SyatemMaintainS);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(Versions);
            menuList.Add(EE_FontSize);


            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Order);
            menuEndList.Add(EE_OrderB);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_Reports);
            menuEndList.Add(EE_DailyTrades);
            menuEndList.Add(EE_DailyOrders);//2021/01/12-新增當日委託
            menuEndList.Add(EE_DailyQuotation);
            menuEndList.Add(EE_DailyMarketOrders);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_BrokerContact);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker group 16 grants order entry and history plus the market, with the market and
        /// transaction-result buttons.
        /// </summary>
        private void EE_Aut16(int authority)
        {
            //選單
            menuList.Add(DealSearchS);
            menuList.Add(TrustS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Order);
            menuEndList.Add(EE_OrderB);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker group 32 is the smallest full grant: quotations, the market, user maintenance
        /// and the bulletin.
        /// </summary>
        private void EE_Aut32(int authority)
        {
            //選單
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker group 64 is group 16 without QuotationsS, EE_Market, EE_bulletin and
        /// WindowsS. Its buttons are added in reverse order, which changes nothing because buttons
        /// are matched by Tag.
        /// </summary>
        private void EE_Aut64(int authority)
        {
            //選單
            menuList.Add(DealSearchS);
            menuList.Add(TrustS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_TransactionResult);
            BtnList.Add(Btn_Market);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Order);
            menuEndList.Add(EE_OrderB);
            menuEndList.Add(EE_OrderH);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// Non-broker group 128 grants only MarketMakingS, click deal, login, Versions and
        /// EE_FontSize. Without SyatemMaintainS or EE_Exit, those menus stay hidden unless another
        /// group grants them.
        /// </summary>
        private void EE_Aut128(int authority)
        {
            //選單
            menuList.Add(MarketMakingS);
            menuList.Add(EE_ClickDeal);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_ClickDeal);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// This is identical to EE_Aut2.
        /// </summary>
        private void EE_Aut256(int authority)
        {
            //選單
            menuList.Add(DealSearchS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }


        /// <summary>
        /// This is identical to EE_Aut2.
        /// </summary>
        private void EE_Aut512(int authority)
        {
            //選單
            menuList.Add(DealSearchS);
            menuList.Add(QuotationsS);
            menuList.Add(EE_UserMaintain);
            menuList.Add(EE_bulletin);
            menuList.Add(WindowsS);
            menuList.Add(SyatemMaintainS);

            //工具列按鈕
            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);

            //功能項目
            menuEndList.Add(EE_Login);
            menuEndList.Add(EE_SystemInfo);
            menuEndList.Add(EE_Exit);
            menuEndList.Add(EE_TransactionResult);
            menuEndList.Add(EE_Market);
            menuEndList.Add(EE_UserMaintain);
            menuEndList.Add(EE_bulletin);
            menuEndList.Add(WindowsS);
            menuEndList.Add(Versions);
            menuEndList.Add(EE_FontSize);
        }
        #endregion


        /// <summary>
        /// 由權限控制系統BTN使用時機 20180920
        /// </summary>
        private void EE_BtnControl()
        {
            // BtnList is rebuilt from a fixed set of six buttons, replacing whatever the fillers
            // added. From here on, button state depends only on menuEndList.
            BtnList.Clear();

            BtnList.Add(Btn_Market);
            BtnList.Add(Btn_TransactionResult);
            BtnList.Add(Btn_Trust);
            BtnList.Add(Btn_Quotation);
            BtnList.Add(Btn_ClickDeal);
            BtnList.Add(Btn_TradePriceMaintain);


            //設定選單使用與否
            foreach (Button i in BtnList)
            {
                // Every button is first disabled, so a button without a matching entry stays
                // disabled instead of keeping the state from a previous user.
                i.Enabled = false;
            }

            foreach (var item in menuEndList)
            {
                // A button is enabled when its Tag equals the Name of a granted entry. For
                // example, if menuEndList holds an item named "EE_Market", the button whose Tag is
                // the string "EE_Market" is enabled. Tag.Equals is called directly, so each of the
                // six buttons needs a non-null Tag or this line throws NullReferenceException.
                Button _i = BtnList.Where(x => x.Tag.Equals(item.Name)).FirstOrDefault();

                if (_i != null)
                {
                    _i.Enabled = true;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // This shows the local time on a 24-hour clock, for example 14:05:09, refreshed on
            // every tick.
            lb_TimeNow.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick shows one frame of the scrolling message. intListMarqueedRow selects the
            // message, and intListMarqueedWordLength is how many leading characters are cut off.
            // With an empty list, the label is cleared.
            if (ListMarqueeStr.Count > 0)
            {
                // When the row index reaches or passes Count, for example after the list shrinks,
                // it is reset to 0. On that tick Marquee keeps its previous value, so the last
                // text shown is repeated once.
                if (intListMarqueedRow < this.ListMarqueeStr.Count)
                {
                    Marquee = this.ListMarqueeStr[intListMarqueedRow];

                    // The text scrolls only until half its length, using integer division, is cut
                    // off, and then the full message is shown once before the next row starts. For
                    // example, with "ABCDEF" (half is 3) the ticks show "ABCDEF", "BCDEF", "CDEF",
                    // then "ABCDEF" again while the row advances. A five-character message gives
                    // offsets 0 and 1 only, and an empty message advances immediately.
                    if (intListMarqueedWordLength < Marquee.Length / 2)
                    {
                        Marquee = Marquee.Substring(intListMarqueedWordLength);
                        intListMarqueedWordLength = intListMarqueedWordLength + 1;
                    }
                    else
                    {
                        intListMarqueedWordLength = 0;
                        intListMarqueedRow = intListMarqueedRow + 1;
                    }
                }
                else
                {
                    intListMarqueedRow = 0;
                }
            }
            else
            {
                Marquee = string.Empty;
            }

            // The label is written on every tick, including the empty-list and wrap-around cases,
            // so it always reflects the current Marquee field.
            this.lb_Msg.Text = Marquee;
        }
    }
}
