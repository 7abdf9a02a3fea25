/*
 * Polls the shared EE_TmpFile.form_YesorNo table on form timers and acts on yes/no answers
 * addressed to this form, and checks price tick sizes. timer4 handles the answer to a pending
 * resend. A yes sends the stored FIX message and starts timer2; a no locks the buttons, marks a
 * sent row with state "-3" and starts timer1. timer5 handles the answer to an import prompt: a yes
 * reads fixed-width U05 records, validates each one, merges them into DT_Quotation by Stock_ID and
 * fills the summary labels. Either answer refills the grid if the table ends up empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.FormC1.MarketMaking
{
	public partial class EE_Quotation : Form, EE_ifaceForm
	{
		/// <summary>
		/// Disposes the designer components only on explicit disposal, then hands off to the base
		/// Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void timer4_Tick(object sender, EventArgs e)
		{
			try
			{
				// Only the first queued answer is examined on each tick; an answer whose Form_ID
				// names another form stays at the head of the queue, and this tick does nothing.
				if (EE_TmpFile.form_YesorNo.Rows.Count <= 0)
				{
					return;
				}
				if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(true) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == Name)
				{
					// Removing the row before acting keeps the same answer from being handled
					// again on the next tick; stopping timer4 ends the polling.
					EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
					timer4.Stop();
					// Commits any cell edit in progress so the grid values are final before the
					// message is sent again.
					dataGridView1.EndEdit();
					// A yes triggers a send only when a resend is pending. The stored Tag and
					// MessageData go through the parent EE_Main's application, so this form must
					// be hosted in an EE_Main.
					if (ReSendMessage.ReSendMessage)
					{
						((EE_Main)base.ParentForm).application.EE_SendFixMessage(Name, "Sent", ReSendMessage.Tag, ReSendMessage.MessageData);
						timer2.Start();
					}
				}
				else if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(false) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == Name)
				{
					EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
					timer4.Stop();
					EE_lockBtn(true);
					lb_Info4.Text = "伺服器遲未回應";
					// A no marks the first row from EE_GetSendRow with state "-3", writing both
					// the icon from StateDictionary and the code column; if no such row exists,
					// only the label and buttons change.
					DataGridViewRow sendRow = EE_GetSendRow().FirstOrDefault();
					if (sendRow != null)
					{
						sendRow.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-3"]);
						sendRow.Cells["BuySell_State_1"].Value = "-3";
					}
					timer1.Start();
				}
			}
			catch (Exception ex)
			{
				EE_CommonFunction.EE_ErrorMessage(Name, ex);
			}
		}

		private void timer5_Tick(object sender, EventArgs e)
		{
			try
			{
				if (EE_TmpFile.form_YesorNo.Rows.Count <= 0)
				{
					return;
				}
				if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(true) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == Name)
				{
					EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
					timer5.Stop();
					// A missing U05 file only adds a log entry; errorCount keeps its previous
					// value and still decides below whether timer1 starts.
					if (!EE_CommonFunction.EE_FileExists("UpLoad", "U05"))
					{
						EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "檔案" + EE_CommonFunction.EE_GetPath("UpLoad", "U05") + "不存在", string.Empty);
					}
					else
					{
						EE_CommonFunction.EE_GetPath("UpLoad", "U05");
						IEnumerable<string> lines = EE_CommonFunction.EE_GetFileTOString("UpLoad", "U05");
						try
						{
							int lineNo = 0;
							// This first pass requires every record to be exactly 27 characters
							// before any row changes, so one bad line rejects the whole file and
							// reports its 1-based position.
							foreach (string line in lines)
							{
								lineNo++;
								if (line.Length != 27)
								{
									EE_CommonFunction.EE_MessageBoxShow(this, "U05 檔案 第" + lineNo + "筆 長度不正確!!", false, "E");
									lb_Info4.Text = "U05 檔案匯入失敗";
									timer1.Start();
									return;
								}
							}
							int okCount = 0;
							foreach (string record in lines)
							{
								// Fields are cut by byte offset under the system default encoding:
								// 0–5 stock id, 6 side, 7–16 price, 19–23 board lots, 24–26 odd
								// shares; bytes 17–18 are not read. A record starting "123456B"
								// gives stockId "123456" and side "B".
								byte[] bytes = System.Text.Encoding.Default.GetBytes(record);
								string stockId = System.Text.Encoding.Default.GetString(bytes, 0, 6);
								string side = System.Text.Encoding.Default.GetString(bytes, 6, 1);
								// The side is mapped before it is validated; any value other than
								// "B" maps to "2", but it is rejected on the next check unless it
								// is "S".
								string buySell = (side == "B") ? "1" : "2";
								string priceText = System.Text.Encoding.Default.GetString(bytes, 7, 10);
								string lotText = System.Text.Encoding.Default.GetString(bytes, 19, 5);
								string oddText = System.Text.Encoding.Default.GetString(bytes, 24, 3);
								if (side != "B" && side != "S")
								{
									string message = "報價視窗:匯入資料錯誤[交易代號" + stockId + "買賣別應為B或S]" + record;
									EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
									errorCount++;
								}
								else if (priceText.IndexOf("+") > -1 || priceText.IndexOf("-") > -1 || lotText.IndexOf("+") > -1 || lotText.IndexOf("-") > -1 || oddText.IndexOf("+") > -1 || oddText.IndexOf("-") > -1)
								{
									// Explicit sign characters are rejected before parsing,
									// because the TryParse calls would otherwise accept them.
									string message = "檔案" + EE_CommonFunction.EE_GetPath("UpLoad", "U05") + "無法讀取" + System.Text.Encoding.Default.GetString(bytes, 7, 20) + "is not a valid floating point value";
									EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
									errorCount++;
								}
								else
								{
									decimal price = default(decimal);
									int quantity = 0;
									// The parses only confirm that the three fields are numeric;
									// the raw text fields, not the parsed numbers, are passed on
									// to the comparisons and the row writes.
									if (!decimal.TryParse(priceText, out price) || !int.TryParse(lotText, out quantity) || !int.TryParse(oddText, out quantity))
									{
										string message = "檔案" + EE_CommonFunction.EE_GetPath("UpLoad", "U05") + "無法讀取" + System.Text.Encoding.Default.GetString(bytes, 7, 20) + "is not a valid floating point value";
										EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
										errorCount++;
									}
									else
									{
										string stockKind = EE_CommonFunction.EE_GetStockKind(stockId);
										// limituser holds the stock kinds this trader may quote,
										// and a record whose kind is not found in it is rejected.
										if (limituser.IndexOf(stockKind) < 0)
										{
											string message = "報價視窗:匯入資料錯誤[交易代號" + stockId + "非本交易員權限之推薦股票或造市商品]" + record;
											EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
											errorCount++;
										}
										else
										{
											// The stock must also appear in the stockID column of
											// DT_008.
											bool isOwnStock = DT_008.AsEnumerable().ToList().Exists((DataRow r) => r.Field<string>("stockID") == stockId);
											if (!isOwnStock)
											{
												string message = "報價視窗:匯入資料錯誤[交易代號" + stockId + "不是本公司推薦股票或造市商品]";
												EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
												errorCount++;
											}
											else if (priceText.Equals("00000.0000") || (lotText + oddText).Equals("00000000"))
											{
												// A record is rejected here when its price text
												// equals "00000.0000" or its combined lot and odd
												// text equals "00000000".
												string sideName = (buySell == "1") ? "買" : ((buySell == "2") ? "賣" : string.Empty);
												string message = "報價視窗:匯入資料錯誤[交易代號" + stockId + "報" + sideName + "價錢和數量不得為0]" + record;
												EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
												errorCount++;
											}
											else if (!oddText.Equals("000") && !stockKind.Equals("03"))
											{
												// A nonzero odd-share field is accepted only for
												// stock kind "03".
												string sideName = (buySell == "1") ? "買" : ((buySell == "2") ? "賣" : string.Empty);
												string message = "報價視窗:匯入資料錯誤[交易代號" + stockId + "報" + sideName + "數量不得有零股]" + record;
												EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), message, string.Empty);
												errorCount++;
											}
											else
											{
												// Single quotes are doubled so the id stays a valid
												// string literal in the DataTable.Select filter;
												// only the first match is used.
												DataRow[] matchedRows = DT_Quotation.Select("Stock_ID='" + stockId.Replace("'", "''") + "'");
												DataRow existingRow = null;
												if (matchedRows.Length > 0)
												{
													existingRow = matchedRows[0];
												}
												if (existingRow != null)
												{
													string state = string.Empty;
													// When EE_DataEquals reports the record repeats the
													// row, it counts as correct and the row is left
													// untouched.
													bool isSame = EE_DataEquals(buySell, existingRow, stockId, priceText, lotText + oddText);
													bool isSameQuote = EE_DataEquals_1(buySell, existingRow, stockId, priceText, lotText + oddText);
													state = ((existingRow["BuySell_State_1"] is string) ? (existingRow["BuySell_State_1"] as string) : "");
													if (isSame)
													{
														okCount++;
														continue;
													}
													// The state code for the rewritten row is chosen in
													// order. A changed quote gets "-1" if the row is at
													// "00", or "-6" if its state converts to a positive
													// number. A matching quote resets to "00"; otherwise
													// the existing state is kept.
													if (state.Equals("00") && !isSameQuote)
													{
														EE_SetNewRow(unlockBtn: true, buySell, existingRow, stockId, priceText, lotText + oddText, "-1");
													}
													else if (EE_CommonFunction.EE_ConvertInt(state) > 0 && !isSameQuote)
													{
														EE_SetNewRow(unlockBtn: true, buySell, existingRow, stockId, priceText, lotText + oddText, "-6");
													}
													else if (EE_DataEquals_1(buySell, existingRow, stockId, priceText, lotText + oddText))
													{
														EE_SetNewRow(unlockBtn: true, buySell, existingRow, stockId, priceText, lotText + oddText, "00");
													}
													else
													{
														EE_SetNewRow(unlockBtn: true, buySell, existingRow, stockId, priceText, lotText + oddText, state);
													}
												}
												else
												{
													// A stock id not yet in the table gets a new row
													// with state "-2".
													DataRow newRow = DT_Quotation.NewRow();
													EE_SetNewRow(unlockBtn: true, buySell, newRow, stockId, priceText, lotText + oddText, "-2");
													DT_Quotation.Rows.Add(newRow);
												}
												okCount++;
											}
										}
									}
								}
							}
							// Only the first row without a Stock_ID is removed.
							DataRow emptyRow = DT_Quotation.Rows.Cast<DataRow>().Where((DataRow r) => r["Stock_ID"] as string == null).FirstOrDefault();
							if (emptyRow != null)
							{
								DT_Quotation.Rows.Remove(emptyRow);
							}
							// errorCount is recomputed from the totals, replacing the per-record
							// increments: 10 records with 7 accepted give 3 errors.
							errorCount = lines.Count() - okCount;
							lb_Info1.Text = "匯入" + lines.Count() + "筆資料";
							lb_Info2.Text = okCount + "筆正確";
							lb_Info3.Text = errorCount + "筆錯誤";
							lb_Info4.Text = "完成檔案匯入";
						}
						catch (Exception ex)
						{
							// An exception during the import leaves the rows already merged in
							// place and shows the full exception text.
							lb_Info4.Text = "匯U05檔案錯誤!!" + ex.ToString();
							EE_CommonFunction.EE_MessageBoxShow(this, ex.Message, false, "E");
						}
					}
					if (errorCount > 0)
					{
						timer1.Start();
					}
					// If the table is empty after the import, EE_AddNewRows refills it; the labels
					// are cleared only when there were no errors.
					if (DT_Quotation.Rows.Count <= 0)
					{
						EE_AddNewRows();
						if (errorCount <= 0)
						{
							lb_Info1.Text = string.Empty;
							lb_Info2.Text = string.Empty;
							lb_Info3.Text = string.Empty;
							lb_Info4.Text = "完成檔案匯入";
						}
					}
				}
				else
				{
					// On a no, the file is never read; the table is refilled only if it is empty.
					if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(false) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == Name)
					{
						EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
						timer5.Stop();
						if (DT_Quotation.Rows.Count <= 0)
						{
							EE_AddNewRows();
							if (errorCount <= 0)
							{
								lb_Info1.Text = string.Empty;
								lb_Info2.Text = string.Empty;
								lb_Info3.Text = string.Empty;
								lb_Info4.Text = "完成檔案匯入";
							}
						}
						return;
					}
				}
			}
			catch (Exception ex2)
			{
				EE_CommonFunction.EE_ErrorMessage(Name, ex2);
			}
		}

		public static string EE_GetPriceCheck(string stockid, decimal price)
		{
			string stockKind = EE_CommonFunction.EE_GetStockKind(stockid);
			string message = string.Empty;
			// Only kind "01" with a positive price is checked; any other kind, or a price of zero
			// or less, returns an empty string.
			if (stockKind == "01" && price > 0m)
			{
				decimal value = price;
				decimal tick = default(decimal);
				// The price bands are half-open: 10 falls in the 10–50 band with tick 0.05, and
				// 500 uses tick 1.
				if (value < 10m)
				{
					tick = 0.01m;
				}
				else if (value >= 10m && value < 50m)
				{
					tick = 0.05m;
				}
				else if (value >= 50m && value < 100m)
				{
					tick = 0.1m;
				}
				else if (value >= 100m && value < 500m)
				{
					tick = 0.5m;
				}
				else if (value >= 500m && value < 1000m)
				{
					tick = 1m;
				}
				else if (value >= 1000m)
				{
					tick = 5m;
				}
				// The decimal remainder is exact: 57.25 with tick 0.1 leaves 0.05, so the warning
				// is returned; 12.35 with tick 0.05 leaves 0, so an empty string is returned.
				if (price % tick != 0m)
				{
					message = "股票代號" + stockid + "股價升降單位應為" + tick + "元，請確認！";
				}
			}
			return message;
		}
	}
}
