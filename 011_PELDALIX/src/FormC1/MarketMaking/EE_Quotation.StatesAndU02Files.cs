/*
 * Keeps the quote grid's state markers in step with what the user has typed, and exports U02 and
 * U05 tables to files. Three methods work out a state code, one for a single side of a grid row,
 * one for both sides of a grid row, and one for a DataRow. Each looks the code up in
 * StateDictionary and stores the image in one cell and the code string in the matching "_1" cell.
 * The click handlers come in pairs: one writes to a fixed path from EE_GetPath, the other asks for
 * a path with a dialog. The grid's editing events set input limits per column and block some
 * edits, and closing the form is refused while EE_TmpFile.UsersInfo has rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.iface;
using PELDALIX.Nornerex;
using PELDALIX.Configs;
using PELDALIX.EE_Data;
using System.Linq;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation : Form, EE_ifaceForm
    {
        /// <summary>
        /// Works out the state of one side only: type "1" means Buy and any other value means Sell.
        /// It compares the side's typed price and volume with its original price (_Price_1) and
        /// original volume (_Volume_All). The code stored in BuySell_State_1 also takes part. Both
        /// early returns and the unchanged branch write the combined BuySell_State cells, while the
        /// later branches write the per-side Buy_State or Sell_State cells. Any exception goes to
        /// EE_ErrorMessage, and cells already written before it keep their new values.
        /// </summary>
        private void EE_UpdateState_1(string type, string State, DataGridViewRow DGV)
        {
            try
            {
                // A State that is not numeric makes this throw, so nothing is written for the row
                // and the error goes to the catch block.
                int myState = System.Convert.ToInt32(State);
                string myType = type == "1" ? "Buy" : "Sell";

                // A null cell value converts to false, so a row with no tag is treated as not
                // quoted.
                bool oQuoteTag = System.Convert.ToBoolean(DGV.Cells["QuoteTag"].Value);

                // 價格
                decimal myPrice = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells[myType + "_Price"].Value.ToString());  //價格
                // The original price is only used to compare against the typed price and to test
                // whether the side is entirely blank.
                decimal myPrice_1 = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells[myType + "_Price_1"].Value.ToString());  //原價格
                // 數量
                decimal myVolume_A = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells[myType + "_Volume_All"].Value.ToString());  //張數(原數量) 
                // The whole part is scaled by 1000 and the remainder added, so Buy_Volume 2 with
                // Buy_Volume_1 500 gives 2500. That sum is what gets compared with _Volume_All
                // below.
                decimal myVolume = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells[myType + "_Volume"].Value.ToString()) * 1000 + EE_CommonFunction.EE_ConvertDecimal(DGV.Cells[myType + "_Volume_1"].Value.ToString());  //股數

                // For stock kind "03" the volume cell is used as it is, with no ×1000 scaling, and
                // the _1 remainder is ignored.
                if (EE_CommonFunction.EE_GetStockKind(DGV.Cells["Stock_ID"].Value as string) == "03") myVolume = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells[myType + "_Volume"].Value.ToString());

                // The code stored earlier for the row; the "as string" cast gives null when the
                // cell holds DBNull or a non-string value.
                string weighB = DGV.Cells["BuySell_State_1"].Value as string;

                // A side that is entirely empty and not quoted has its combined state cleared. The
                // test needs the _Volume_1 cell to be DBNull, so a remainder cell holding 0 or an
                // empty string does not count as blank here.
                if (myPrice == 0 && myVolume == 0 && myVolume_A == 0 && myPrice_1 == 0 && DGV.Cells[myType + "_Volume_1"].Value == DBNull.Value && !oQuoteTag)  //若為初次更正為委託, 若已報價再更正為委託(U02)
                {
                    DGV.Cells["BuySell_State"].Value = null;
                    DGV.Cells["BuySell_State_1"].Value = null;

                    return;
                }

                // Nothing changed since the stored values and a code is already stored, so the new
                // state comes from that stored code rather than from the typed values.
                if (myPrice == myPrice_1 && myVolume == myVolume_A && weighB != null)
                {
                    // Stored codes above 1 are displayed with the "01" image. Converting the
                    // stored code throws if it is not numeric.
                    string oState = weighB; int weig = System.Convert.ToInt32(weighB);
                    if (weig > 1) oState = "01";
                    // When a different positive State arrives, the image shows "01" and the new
                    // code replaces the stored one. For example, stored "02" and incoming "03"
                    // give the "01" image and the code "03".
                    if (System.Convert.ToInt32(State) != weig && myState > 0)
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["01"]);//狀態待確認01
                        DGV.Cells["BuySell_State_1"].Value = State;//狀態待確認01
                    }
                    else
                    {
                        // Otherwise a stored code above 1 becomes "-6" and a stored "-1" becomes
                        // "00", and any other code is shown again as it is. For example, stored
                        // "02" with incoming "02" gives "-6", and stored "-1" with incoming "0"
                        // gives "00".
                        if (weig > 1) { oState = "-6"; weighB = "-6"; }
                        else if (weig == -1) { oState = "00"; weighB = "00"; }

                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary[oState]);
                        DGV.Cells["BuySell_State_1"].Value = weighB;
                    }

                    return;
                }
                // Both price and volume are set. A positive State is shown with the "01" image,
                // while zero and negative States use their own string as the dictionary key, so
                // the exact spelling of State matters ("0" and "00" are different keys).
                if (myPrice > 0 && myVolume > 0)
                {
                    if (myState > 0)
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["01"]);//狀態待確認01
                        DGV.Cells["BuySell_State_1"].Value = State;//狀態待確認01
                    }
                    else if (myState == 0)
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary[State]);
                        DGV.Cells["BuySell_State_1"].Value = State;
                    }
                    else if (myState < 0)
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary[State]);
                        DGV.Cells["BuySell_State_1"].Value = State;
                    }
                    else
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-2"]);
                        DGV.Cells["BuySell_State_1"].Value = "-2";
                    }
                }
                else if ((myPrice > 0 && myVolume <= 0) || (myPrice <= 0 && myVolume > 0))
                {
                    if (myState > 0)
                    {
                        DGV.Cells[myType + "_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["01"]);
                    }
                    else
                    {
                        DGV.Cells[myType + "_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary[State]);
                    }
                    DGV.Cells[myType + "_State_1"].Value = State;
                }
                else if (weighB == "00" || weighB == "-1")
                {
                    DGV.Cells[myType + "_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-1"]);
                    DGV.Cells[myType + "_State_1"].Value = "-1";
                }
                else if (EE_CommonFunction.EE_ConvertDecimal(weighB) > 0)
                {
                    DGV.Cells[myType + "_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["01"]);
                    DGV.Cells[myType + "_State_1"].Value = weighB;
                }
                else if (DGV.Cells[myType + "_Volume_1"].Value.ToString() != null)
                {
                    DGV.Cells[myType + "_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-2"]);
                    DGV.Cells[myType + "_State_1"].Value = "-2";
                }
                else
                {
                    DGV.Cells[myType + "_State"].Value = null;
                    DGV.Cells[myType + "_State_1"].Value = null;
                }
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        /// <summary>
        /// Works out one combined state for both sides of the grid row from the incoming State, the
        /// stored code and whether anything has changed. The checks run in order: a positive State
        /// always wins. Next comes a stored 0 or -1, then a stored code of at least 1 or -6 when
        /// either side has an original price. Every other case ends blank or "-2". Errors are
        /// reported through EE_ErrorMessage.
        /// </summary>
        private void EE_UpdateState(string type, string State, DataGridViewRow DGV)
        {
            try
            {
                int myState = System.Convert.ToInt32(State);
                string myType = type == "1" ? "Buy" : "Sell";

                bool oQuoteTags = System.Convert.ToBoolean(DGV.Cells["QuoteTag"].Value);
                // The row only counts as unchanged when QuoteTag and QuoteTag_1 agree, as well as
                // the prices and volumes.
                bool oQuoteTag = System.Convert.ToBoolean(DGV.Cells["QuoteTag_1"].Value);

                // 價格
                decimal myBPrice = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Buy_Price"].Value.ToString());  //價格
                decimal myBPrice_1 = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Buy_Price_1"].Value.ToString());  //原價格
                // 數量
                decimal myBVolume_A = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Buy_Volume_All"].Value.ToString());  //張數(原數量) 
                decimal myBVolume = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Buy_Volume"].Value.ToString()) * 1000 + EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Buy_Volume_1"].Value.ToString());  //股數

                decimal mySPrice = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Sell_Price"].Value.ToString());
                decimal mySPrice_1 = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Sell_Price_1"].Value.ToString());
                decimal mySVolume_A = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Sell_Volume_All"].Value.ToString());
                decimal mySVolume = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Sell_Volume"].Value.ToString()) * 1000 + EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Sell_Volume_1"].Value.ToString());

                string weighB = DGV.Cells["BuySell_State_1"].Value as string;
                // The code is kept both as text and as a number, because the branch for code 0
                // also needs the literal text "00".
                int weigh = EE_CommonFunction.EE_ConvertInt(DGV.Cells["BuySell_State_1"].Value as string);

                // The same "03" rule as above: the volumes are taken as they are, with no ×1000
                // scaling and no remainder.
                if (EE_CommonFunction.EE_GetStockKind(DGV.Cells["Stock_ID"].Value as string) == "03")
                {
                    myBVolume = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Buy_Volume"].Value.ToString());
                    mySVolume = EE_CommonFunction.EE_ConvertDecimal(DGV.Cells["Sell_Volume"].Value.ToString());
                }

                bool StateIsNow = false;

                // StateIsNow is true only if all four price and volume pairs match their originals
                // and the tag is unchanged. For example, a Buy_Price of 11 against a Buy_Price_1
                // of 10.5 makes it false.
                if (myBPrice == myBPrice_1 && myBVolume == myBVolume_A && mySPrice == mySPrice_1 && mySVolume == mySVolume_A && oQuoteTags == oQuoteTag)
                {
                    StateIsNow = true;
                }

                // The "#00" format pads the code to at least two digits, so 1 becomes "01" and 12
                // stays "12".
                if (myState > 0)
                {
                    DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["01"]);
                    DGV.Cells["BuySell_State_1"].Value = myState.ToString("#00");
                }
                else if ((weigh.Equals(0) && weighB == "00") || weigh.Equals(-1))
                {
                    if (StateIsNow)
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["00"]);
                        DGV.Cells["BuySell_State_1"].Value = "00";
                    }
                    else
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-1"]);
                        DGV.Cells["BuySell_State_1"].Value = "-1";
                    }
                }
                else if ((weigh >= 1 || weigh == -6) && (myBPrice_1 > 0 || mySPrice_1 > 0))
                {
                    if (StateIsNow)
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["00"]);
                        DGV.Cells["BuySell_State_1"].Value = "00";
                    }
                    else
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-6"]);
                        DGV.Cells["BuySell_State_1"].Value = "-6";
                    }
                }
                else
                {
                    // In every other case an unchanged row with all four values at zero is
                    // cleared. Anything else, such as a new row with a price typed in, becomes
                    // "-2".
                    if (StateIsNow && myBPrice == 0 && mySPrice == 0 && myBVolume == 0 && mySVolume == 0)
                    {
                        DGV.Cells["BuySell_State"].Value = null;
                        DGV.Cells["BuySell_State_1"].Value = null;
                    }
                    else
                    {
                        DGV.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-2"]);
                        DGV.Cells["BuySell_State_1"].Value = "-2";
                    }
                }
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        /// <summary>
        /// DataRow version that looks only at volumes. It sets BuySell_State from this side's
        /// volume and uses the other side's volume and QuoteTag when this side is empty. It has no
        /// try/catch, so conversion errors reach the caller.
        /// </summary>
        private void EE_UpdateState(string type, string State, DataRow DR)
        {
            int myState = EE_CommonFunction.EE_ConvertInt(State);
            string myType = type == "1" ? "Buy" : "Sell";
            string myType_1 = myType == "Buy" ? "Sell" : "Buy";

            string StockType = EE_CommonFunction.EE_GetStockKind(DR["Stock_ID"] as string);

            // 數量
            int myVolume = EE_CommonFunction.EE_ConvertInt(DR[myType + "_Volume"].ToString()) * 1000 + EE_CommonFunction.EE_ConvertInt(DR[myType + "_Volume_1"].ToString());  //股數
            // The opposite side's volume, combined the same way; it only matters when this side
            // has no volume.
            int myVolume_1 = EE_CommonFunction.EE_ConvertInt(DR[myType_1 + "_Volume"].ToString()) * 1000 + EE_CommonFunction.EE_ConvertInt(DR[myType_1 + "_Volume_1"].ToString());  //股數

            if (StockType == "03")
            {
                myVolume = EE_CommonFunction.EE_ConvertInt(DR[myType + "_Volume"].ToString());
                myVolume_1 = EE_CommonFunction.EE_ConvertInt(DR[myType_1 + "_Volume"].ToString());
            }

            bool oQuoteTag = System.Convert.ToBoolean(DR["QuoteTag"]);

            // This side has a volume. A positive State gets the "01" image, otherwise State itself
            // is the key, with null or empty replaced by "-2" before the lookup.
            if (myVolume > 0)
            {
                if (myState > 0)
                {
                    DR["BuySell_State"] = EE_CommonFunction.EE_SetImage(StateDictionary["01"]);
                    DR["BuySell_State_1"] = State;
                }
                else
                {
                    if (string.IsNullOrEmpty(State)) State = "-2";
                    DR["BuySell_State"] = EE_CommonFunction.EE_SetImage(StateDictionary[State]);
                    DR["BuySell_State_1"] = State;
                }
            }
            else
            {
                // With no volume on this side, the state is cleared only when the row is not
                // quoted and the other side has no volume either; otherwise it is set to "00".
                if (!oQuoteTag && myVolume_1 <= 0)
                {
                    DR["BuySell_State"] = null;
                    DR["BuySell_State_1"] = null;
                }
                else
                {
                    DR["BuySell_State"] = EE_CommonFunction.EE_SetImage(StateDictionary["00"]);
                    DR["BuySell_State_1"] = "00";
                }
            }
        }

        // 更改7_1
        private void EE_ErrorU02(DataTable U02DT)
        {
            // Blanks BrokerSeqNo, CenterSeqNo and Status in every row, changing the table in
            // place. The table passed in must have these columns, or the DataRow indexer throws.
            if (U02DT.Rows.Count > 0)
            {
                foreach (DataRow oDr in U02DT.Rows)
                {
                    oDr["BrokerSeqNo"] = "";  //撤更通非空白錯誤
                    oDr["CenterSeqNo"] = "";  //撤更通非空白錯誤
                    oDr["Status"] = "";  //位置錯誤
                }
            }
        }

        #region 匯出

        /// <summary>
        /// Writes the U02 table built with "00" and false to the fixed DownLoad path for U02. Any
        /// failure in building or writing is reported, not thrown.
        /// </summary>
        private void saveU02_1_Click(object sender, EventArgs e)
        {
            try
            {
                string SaveFileName = EE_CommonFunction.EE_GetPath("DownLoad", "U02"); //直接下載5_3
                DataTable exportDT = EE_GetU02("00", false);
                EE_CommonFunction.EE_Write(exportDT, SaveFileName); //下載5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveNewU02_1_Click(object sender, EventArgs e)
        {
            try
            {
                // The table is built even when the dialog returns no path; only the write is
                // skipped in that case.
                string SaveFileName = EE_CommonFunction.EE_SvaeFileDialog(this.SaveFileName, this.SaveFilter); //另存新檔5_2
                DataTable exportDT = EE_GetU02("00", false);
                if (!string.IsNullOrEmpty(SaveFileName))
                    EE_CommonFunction.EE_Write(exportDT, SaveFileName); //另存新檔5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveU02_2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the first pair except that the table is built with "01".
                string SaveFileName = EE_CommonFunction.EE_GetPath("DownLoad", "U02"); //直接下載5_3
                DataTable exportDT = EE_GetU02("01", false);
                EE_CommonFunction.EE_Write(exportDT, SaveFileName); //下載5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveNewU02_2_Click(object sender, EventArgs e)
        {
            try
            {
                string SaveFileName = EE_CommonFunction.EE_SvaeFileDialog(this.SaveFileName, this.SaveFilter); //另存新檔5_2
                DataTable exportDT = EE_GetU02("01", false);
                if (!string.IsNullOrEmpty(SaveFileName))
                    EE_CommonFunction.EE_Write(exportDT, SaveFileName); //另存新檔5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveU02_3_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the table with "-2", clears the sequence and status fields through
                // EE_ErrorU02, and writes it to the Upload path rather than DownLoad.
                string SaveFileName = EE_CommonFunction.EE_GetPath("Upload", "U02");
                DataTable exportDT = EE_GetU02("-2", false);
                EE_ErrorU02(exportDT);
                EE_CommonFunction.EE_Write(exportDT, SaveFileName);
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveNewU02_3_Click(object sender, EventArgs e)
        {
            try
            {
                string SaveFileName = EE_CommonFunction.EE_SvaeFileDialog(this.SaveFileName, this.SaveFilter); //另存新檔5_2
                DataTable exportDT = EE_GetU02("-2", false);
                // The fields are cleared before the path check, so a cancelled dialog still builds
                // and changes the table but writes nothing.
                EE_ErrorU02(exportDT);
                if (!string.IsNullOrEmpty(SaveFileName))
                    EE_CommonFunction.EE_Write(exportDT, SaveFileName);
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveU02_4_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same arguments and path as the first pair, so both produce the same
                // output.
                string SaveFileName = EE_CommonFunction.EE_GetPath("DownLoad", "U02"); //直接下載5_3
                DataTable exportDT = EE_GetU02("00", false);
                EE_CommonFunction.EE_Write(exportDT, SaveFileName); //下載5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveNewU02_4_Click(object sender, EventArgs e)
        {
            try
            {
                string SaveFileName = EE_CommonFunction.EE_SvaeFileDialog(this.SaveFileName, this.SaveFilter);  //另存新檔5_2
                DataTable exportDT = EE_GetU02("00", false);
                if (!string.IsNullOrEmpty(SaveFileName))
                    EE_CommonFunction.EE_Write(exportDT, SaveFileName); //另存新檔5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveU02_5_Click(object sender, EventArgs e)
        {
            try
            {
                string SaveFileName = EE_CommonFunction.EE_GetPath("DownLoad", "U02"); //直接下載5_3
                // Builds the table with "000" and writes it to the DownLoad U02 path.
                DataTable exportDT = EE_GetU02("000", false);
                EE_CommonFunction.EE_Write(exportDT, SaveFileName); //下載5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveNewU02_5_Click(object sender, EventArgs e)
        {
            try
            {
                string SaveFileName = EE_CommonFunction.EE_SvaeFileDialog(this.SaveFileName, this.SaveFilter);  //另存新檔5_2
                DataTable exportDT = EE_GetU02("000", false);
                if (!string.IsNullOrEmpty(SaveFileName))
                    EE_CommonFunction.EE_Write(exportDT, SaveFileName); //另存新檔5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveU02_6_Click(object sender, EventArgs e)
        {
            try
            {
                // The only handlers that pass true to EE_GetU02; they write under the U05 name in
                // Upload.
                string SaveFileName = EE_CommonFunction.EE_GetPath("Upload", "U05");//上傳5_3
                DataTable exportDT = EE_GetU02("000", true);
                EE_CommonFunction.EE_Write(exportDT, SaveFileName);//上傳5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        private void saveNewU02_6_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is offered "U05" as the default name instead of this.SaveFileName.
                string SaveFileName = EE_CommonFunction.EE_SvaeFileDialog("U05", this.SaveFilter);  //另存新檔5_2
                DataTable exportDT = EE_GetU02("000", true);
                if (!string.IsNullOrEmpty(SaveFileName))
                    EE_CommonFunction.EE_Write(exportDT, SaveFileName); //另存新檔5_4
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }
        #endregion

        /// <summary>
        /// DataGridView reuses its editing controls from cell to cell, so the three key filters are
        /// removed first. Without that, each new edit would add another handler and the filters
        /// would run several times. The ComboBox handlers are removed and added again for the same
        /// reason.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress -= new KeyPressEventHandler(EE_CommonFunction.EE_Price_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(EE_CommonFunction.EE_Volumn_KeyPress);
                e.Control.KeyPress -= new KeyPressEventHandler(EE_CommonFunction.EE_PriceGold_KeyPress);

                // The current column's name picks the settings below, and the row's stock kind
                // picks the limits. A null Stock_ID cell throws here and the error goes to the
                // catch block.
                string ectrl = this.dataGridView1.Columns[this.dataGridView1.CurrentCell.ColumnIndex].Name;

                var stock = this.dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Cells["Stock_ID"].Value.ToString();
                string stockType = EE_CommonFunction.EE_GetStockKind(stock.ToUpper());

                // Sets up any ComboBox editor with the shared right-click menu, validation, key
                // and selection handlers, append-style autocomplete from its own items, and empty
                // starting text.
                if (e.Control is ComboBox)
                {
                    (e.Control as ComboBox).ContextMenuStrip = rightMenu;

                    (e.Control as ComboBox).Validating -= new System.ComponentModel.CancelEventHandler(comboBox_Validating);
                    (e.Control as ComboBox).Validating += new System.ComponentModel.CancelEventHandler(comboBox_Validating);

                    (e.Control as ComboBox).KeyPress -= new KeyPressEventHandler(cbb_stockid_KeyPress);
                    (e.Control as ComboBox).KeyPress += new KeyPressEventHandler(cbb_stockid_KeyPress);

                    (e.Control as ComboBox).SelectionChangeCommitted -= new EventHandler(cbb_stockid_SelectionChangeCommitted);
                    (e.Control as ComboBox).SelectionChangeCommitted += new EventHandler(cbb_stockid_SelectionChangeCommitted);

                    (e.Control as ComboBox).DropDownHeight = 138;
                    (e.Control as ComboBox).DropDownStyle = ComboBoxStyle.DropDown;
                    (e.Control as ComboBox).AutoCompleteMode = AutoCompleteMode.Append;
                    (e.Control as ComboBox).AutoCompleteSource = AutoCompleteSource.ListItems;
                    (e.Control as ComboBox).Text = string.Empty;
                }
                // Every TextBox editor gets the shared right-click menu, whatever its column.
                if (e.Control as TextBox != null)
                {
                    var temp1 = e.Control as TextBox;
                    temp1.ContextMenuStrip = rightMenu;
                }
                // Price editors allow 7 characters and the gold price filter for kind "03", and 8
                // characters and the normal price filter otherwise. The Sell_Price branch repeats
                // these rules.
                if (ectrl == "Buy_Price")
                {
                    var temp = e.Control as TextBox;
                    if (temp != null)
                    {
                        temp.ReadOnly = false;
                        if (stockType == "03")
                        {
                            temp.MaxLength = 7;
                            temp.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_PriceGold_KeyPress);
                        }
                        else
                        {
                            temp.MaxLength = 8;
                            temp.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Price_KeyPress);
                        }
                    }
                }
                else if (ectrl == "Buy_Volume")
                {
                    // Volume editors allow 8 characters for kind "03" and 5 otherwise, with the
                    // volume filter in both cases. The Sell_Volume branch repeats these rules.
                    var temp = e.Control as TextBox;
                    if (temp != null)
                    {
                        temp.ReadOnly = false;
                        if (stockType == "03")
                        {
                            temp.MaxLength = 8;
                        }
                        else
                        {
                            temp.MaxLength = 5;
                        }
                        temp.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Volumn_KeyPress);
                    }
                }
                else if (ectrl == "Buy_Volume_1")
                {
                    // The remainder cells are read-only in the editor. Three digits can hold at
                    // most 999, which stays below the ×1000 scale used when volumes are combined.
                    var temp = e.Control as TextBox;
                    if (temp != null)
                    {
                        temp.MaxLength = 3;
                        temp.ReadOnly = true;
                    }
                }
                else if (ectrl == "Sell_Price")
                {
                    var temp = e.Control as TextBox;
                    if (temp != null)
                    {
                        temp.ReadOnly = false;
                        if (stockType == "03")
                        {
                            temp.MaxLength = 7;
                            temp.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_PriceGold_KeyPress);
                        }
                        else
                        {
                            temp.MaxLength = 8;
                            temp.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Price_KeyPress);
                        }
                    }
                }
                else if (ectrl == "Sell_Volume")
                {
                    var temp = e.Control as TextBox;
                    if (temp != null)
                    {
                        temp.ReadOnly = false;
                        if (stockType == "03")
                        {
                            temp.MaxLength = 8;
                        }
                        else
                        {
                            temp.MaxLength = 5;
                        }
                        temp.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Volumn_KeyPress);
                    }
                }
                else if (ectrl == "Sell_Volume_1")
                {
                    var temp = e.Control as TextBox;
                    if (temp != null)
                    {
                        temp.MaxLength = 3;
                        temp.ReadOnly = true;
                    }
                }
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        /// <summary>
        /// Cancels edits the row is not allowed to make. Once e.Cancel is set it stays set, because
        /// the later checks can only set it to true.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                string ectrl = this.dataGridView1.Columns[this.dataGridView1.CurrentCell.ColumnIndex].Name;

                // In a row whose first cell is empty, only the first column can be edited. The
                // method carries on afterwards, so the checks below still run.
                if (string.IsNullOrEmpty(this.dataGridView1.Rows[e.RowIndex].Cells[0].Value as string) && e.ColumnIndex != 0) e.Cancel = true;

                bool oQuoteTag = System.Convert.ToBoolean(this.dataGridView1.Rows[e.RowIndex].Cells["QuoteTag"].Value);

                //數量沒有在倩務時不寫入
                int intBVolume = EE_CommonFunction.EE_ConvertInt(dataGridView1.CurrentRow.Cells["Buy_Volume_All"].Value as string);
                int intSVolume = EE_CommonFunction.EE_ConvertInt(dataGridView1.CurrentRow.Cells["Sell_Volume_All"].Value as string);
                // Original prices; together with the volumes they show whether the row already
                // holds an order on a side.
                decimal decBPrice_1 = EE_CommonFunction.EE_ConvertDecimal(dataGridView1.CurrentRow.Cells["Buy_Price_1"].Value as string);
                decimal decSPrice_1 = EE_CommonFunction.EE_ConvertDecimal(dataGridView1.CurrentRow.Cells["Sell_Price_1"].Value as string);

                // For a Stock_ID edit, the rows are scanned, current row included, for the first
                // one with the same stock. If one is found and either side has both a volume and
                // an original price, the stock cannot be changed.
                if (ectrl.Equals("Stock_ID"))
                {
                    string NowStockid = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Stock_ID"].Value.ToString();
                    DataGridViewRow ExistRow = dataGridView1.Rows
                        .Cast<DataGridViewRow>()
                        .Where(r => r.Cells["Stock_ID"].Value.ToString().Equals(NowStockid))
                        .DefaultIfEmpty(null)
                        .FirstOrDefault();

                    if (ExistRow != null)
                    {
                        string weightState = ExistRow.Cells["BuySell_State_1"].Value as string;

                        if ((intBVolume > 0 && decBPrice_1 > 0) ||
                            (intSVolume > 0 && decSPrice_1 > 0))
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (ectrl.Equals("Sell_Price") && oQuoteTag != false)  // 報價狀態 寫入不允許修改
                {
                    e.Cancel = true;
                }
                else if (ectrl.Equals("Sell_Volume") && oQuoteTag != false)  // 報價狀態 寫入不允許修改
                {
                    e.Cancel = true;
                }
                else if (ectrl.Equals("Sell_Volume_1"))
                {
                    if (oQuoteTag)
                        e.Cancel = true;

                }//end else if

            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }

        /// <summary>
        /// While EE_TmpFile.UsersInfo has any rows, closing is refused and the form is minimized.
        /// The form only closes, and EE_DeleteFormName unregisters its Name, once that table is
        /// empty.
        /// </summary>
        private void EE_Quotation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (EE_TmpFile.UsersInfo.Rows.Count > 0)
                {
                    e.Cancel = true;
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                    EE_CommonFunction.EE_DeleteFormName(Name);//註銷
            }
            catch (Exception error)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, error);
            }
        }
    }
}
