/*
 * Shows queued notices one at a time from the shared EE_TmpFile.errormsg table instead of holding
 * its own message. Callers add rows with Re_MsgBoxShow and then call show_msg, which brings an
 * already open box of the same name to the front or otherwise opens this one modally. On load,
 * EE_MsgShow fills the label, icon and buttons from row 0. Closing, or the Yes button, removes row
 * 0 (and its form_list entry when the row has a Form_ID) and shows the next row in the same window
 * until the queue is empty. A Yes or No answer is written to EE_TmpFile.form_YesorNo under the
 * row's Form_ID.
 */
#region 命名空間及相關命名引用

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.FormC1.Trust;
using PELDALIX.EE_Data;
using System.Media;
using System.IO;
using PELDALIX.FormC1.MarketMaking;

#endregion

namespace PELDALIX.FormC1.WindowsF
{
    /// <summary>
    /// EE_MessageBox 
    /// 功能說明:訊息通知
    /// 參數說明:EE_MessageBox
    /// 回傳值說明:無
    /// 其他:無
    /// </summary>
    public partial class EE_MessageBox : Form
    {
        #region Property
        /// <summary>
        /// 傳叫 Form
        /// </summary>
        public System.Windows.Forms.Form GetSend { get; set; }
        /// <summary>
        /// 要顯示的訊息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 是否要記錄 Log Time 
        /// </summary>
        public bool LogTime { get; set; }

        public string aa { get; set; }

        /// <summary>
        /// Form taken from EE_TmpFile.form_list[0] when the shown row has a Form_ID; it is passed
        /// to Re_msg after that row is removed.
        /// </summary>
        System.Windows.Forms.Form Re_Form;


        #endregion

        #region Function
        private string Msg = string.Empty;
        public EE_MessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 要顯示的訊息
        /// </summary>
        /// <param name="form">傳叫 Form</param>
        /// <param name="Msg">訊息</param>
        /// <param name="Yes_No">是否可為YES or NO</param>
        /// <param name="image">圖示</param>
        public EE_MessageBox(Form form, string Msg,Boolean Yes_No ,string image)
        {
            InitializeComponent();

            // The constructor only stores its arguments; the display path reads the text, icon and
            // Yes/No flag from the queued row, not from these properties.
            this.GetSend = form;
            Message = Msg;
            LogTime = Yes_No;
            aa = image;
        }

        /// <summary>
        /// 秀MessageBox
        /// </summary>
        /// <param name="form"></param>
        /// <param name="Msg"></param>
        /// <param name="Yes_No"></param>
        /// <param name="image"></param>
        public void Re_MsgBoxShow(Form form, string Msg, bool Yes_No, string image)
        {
            try
            {
                // The new row is held in the msg field and added to the shared table below only if
                // the check passes.
                msg = EE_TmpFile.errormsg.NewRow();
                EE_CommonFunction.EE_WriteLog(Msg);
                msg["Form_ID"] = form.Name;
                msg["msg"] = Msg;
                msg["Type"] = Yes_No;
                msg["image"] = image;
               
                //訊息列表卡登出
                if (lb_Msg.Text.IndexOf("Exception", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    // form_list is kept in step with errormsg so that index 0 of each refers to
                    // the same notice; the overload without a form adds rows but no form_list
                    // entry.
                    EE_TmpFile.errormsg.Rows.Add(msg);
                    EE_TmpFile.form_list.Add(form);
                    // When a row pushes the count over 100, index 1 is removed rather than index
                    // 0, so the row at the head of the queue stays in place: with 101 rows, the
                    // second row is dropped and 100 remain.
                    if (EE_TmpFile.errormsg.Rows.Count > 100) { EE_TmpFile.errormsg.Rows.RemoveAt(1); EE_TmpFile.form_list.RemoveAt(1); }
                }
                
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }          

        public void Re_MsgBoxShow(string Msg, bool Yes_No, string image)
        {
            try
            {

                // Rows from this overload leave Form_ID unset, which sends them down the
                // blank-Form_ID branches in EE_MsgShow, btn_YesNo_Click and the closing handler.
                msg = EE_TmpFile.errormsg.NewRow();
                EE_CommonFunction.EE_WriteLog(Msg);
                msg["msg"] = Msg;
                msg["Type"] = Yes_No;
                msg["image"] = image;

                //訊息列表卡登出
                if (lb_Msg.Text.IndexOf("Exception", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    EE_TmpFile.errormsg.Rows.Add(msg);
                    if (EE_TmpFile.errormsg.Rows.Count > 100) { EE_TmpFile.errormsg.Rows.RemoveAt(1);}
                }

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        
        /// <summary>
        /// 訊息顯示
        /// </summary>
        private void EE_MsgShow()
        {
            try
            {



                string Show_Msg = string.Empty;
                // Row 0 is always the notice on screen; a blank Form_ID means no form is tied to
                // it, so Re_Form is not updated.
                if (EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString().Trim() == string.Empty)
                {
                    EE_TmpFile.error_msg = EE_TmpFile.errormsg.Rows[0]["msg"].ToString();
                    Show_Msg = EE_TmpFile.errormsg.Rows[0]["msg"].ToString();

                    lb_Msg.Text = Show_Msg;
                }
                else
                {
                    EE_TmpFile.error_msg = EE_TmpFile.errormsg.Rows[0]["msg"].ToString();
                    Show_Msg = EE_TmpFile.error_msg;
                    lb_Msg.Text = Show_Msg;
                    Re_Form = EE_TmpFile.form_list[0];
                }

                String img = EE_TmpFile.errormsg.Rows[0]["image"].ToString();

                // Only the codes E, W, Q and O change the icon; any other code leaves the previous
                // image in place.
                switch (img)
                {
                    case "E":
                        status.Image = EE_CommonFunction.EE_SetImage("1.png");
                        break;
                    case "W":
                        status.Image = EE_CommonFunction.EE_SetImage("3.png");
                        break;
                    case "Q":
                        status.Image = EE_CommonFunction.EE_SetImage("2.png");
                        break;
                    case "O":
                        status.Image = EE_CommonFunction.EE_SetImage("5.png");
                        break;
                }

                //是否要顯示 YES or NO
                if (EE_TmpFile.errormsg.Rows[0]["Type"].Equals(true))
                {
                    btn_YesNo.Visible = true;
                    btn_Ok.Text = "否(&N)";
                }
                else
                {
                    btn_YesNo.Visible = false;
                    btn_Ok.Text = "確定";
                    
                }

                #region 視窗位置 讀取INI

                string Nowpath = "";
                Nowpath = System.Windows.Forms.Application.StartupPath;

                DirectoryInfo sw = System.IO.Directory.GetParent(Nowpath);
                #endregion
                
                #region 視窗位置 讀取INI
                if (btn_YesNo.Visible == false)
                {
                    // With one button it is placed on its own; with two, the pair is spread across
                    // the bottom panel.
                    btn_Ok.Location = new Point(156, 2);
                }
                else
                {
                    btn_YesNo.Location = new Point(77, 2);
                    btn_Ok.Location = new Point(219, 2);
                }

                // Length is counted in bytes under Encoding.Default, so characters that encode to
                // more than one byte count more than once. A 20-character ASCII message gives 20
                // bytes and stays centered; anything over 35 bytes is left-aligned.
                var textData = Encoding.Default.GetBytes(lb_Msg.Text);
                if (textData.Length > 35)
                {
                    lb_Msg.TextAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    lb_Msg.TextAlign = ContentAlignment.MiddleCenter;
                }
                #endregion
                this.CenterToScreen();

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        
        private void Re_msg(Form form)
        {
            try
            {
                //添加清除訊息，不然會一直跳
                EE_TmpFile.error_msg = string.Empty;
                // The caller has already removed the finished row, so this only repaints and shows
                // the next row if one is left.
                if (EE_TmpFile.errormsg.Rows.Count > 0)
                {
                    this.Refresh();
                    EE_MsgShow();
                }
            }
            catch (Exception ex)
            {

                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// 訊息視窗開啟事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EE_MessageBox_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty queue makes the row 0 lookup throw, and the error goes to
                // EE_ErrorMessage instead of filling the box.
                EE_MsgShow();

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// 顯示訊息
        /// </summary>
        public void show_msg()
        {
            // A box is matched by Name, so a second instance never opens while one is showing; the
            // existing one is restored from minimized and focused instead.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == this.Name)
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;

                    frm.Focus();
                    
                    return;
                }
            }
                
            
            //訊息列表卡登出
            if (lb_Msg.Text.IndexOf("Exception", StringComparison.OrdinalIgnoreCase) < 0)
            {
                // ShowDialog blocks the caller until the whole queue has been worked through,
                // because closing is cancelled while rows remain.
                this.TopMost = true;
                this.ShowDialog();
            }
        }

        #endregion


        /// <summary>
        /// Row being built by Re_MsgBoxShow before it is added to the shared table.
        /// </summary>
        DataRow msg;
        DataRow form_YesorNo;

        /// <summary>
        /// 確定
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (EE_TmpFile.errormsg.Rows[0]["Type"].Equals(true))
                {
                    // Looks up the answer row for the current notice's form. A Form_ID stored as
                    // DBNull gives null from the as-cast and matches nothing, so such a lookup
                    // always inserts a new row.
                    var dra_YesorNo = EE_TmpFile.form_YesorNo.AsEnumerable().FirstOrDefault(x => x["Form_ID"] as string == EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString());
                    if (dra_YesorNo == null)
                    {
                        form_YesorNo = EE_TmpFile.form_YesorNo.NewRow();
                        form_YesorNo["Form_ID"] = EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString();
                        form_YesorNo["YES_NO"] = false;
                        EE_TmpFile.form_YesorNo.Rows.Add(form_YesorNo);
                    }
                    else
                    {
                        dra_YesorNo["YES_NO"] = false;
                    }
                }

                // Close raises FormClosing, which removes row 0 and cancels the close if more rows
                // are queued, so the window may stay open showing the next notice.
                this.Close();

                EE_Order f = Application.OpenForms.OfType<EE_Order>().FirstOrDefault();
                if (f != null)
                {
                    // When the EE_TmpFile.msg flag is set, an open EE_Order window is closed as
                    // well and the flag is reset, so this happens only once per set.
                    if (EE_TmpFile.msg == true)
                    {
                        f.Close(); EE_TmpFile.msg = false;
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// 是
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void btn_YesNo_Click(object sender, EventArgs e)
        {
            try
            {
                var dra_YesorNo = EE_TmpFile.form_YesorNo.AsEnumerable().FirstOrDefault(x => x["Form_ID"] as string == EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString());

                if (dra_YesorNo == null)
                {
                    form_YesorNo = EE_TmpFile.form_YesorNo.NewRow();
                    form_YesorNo["Form_ID"] = EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString();
                    form_YesorNo["YES_NO"] = true;
                    EE_TmpFile.form_YesorNo.Rows.Add(form_YesorNo);
                }
                else
                {
                    dra_YesorNo["YES_NO"] = true;
                }

                // Unlike the OK path, this removes row 0 itself. If rows remain, the next one is
                // shown without closing; otherwise Close runs with an empty queue, so FormClosing
                // has nothing to remove.
                if (EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString().Trim() == string.Empty)
                {
                    EE_TmpFile.errormsg.Rows.RemoveAt(0);
                    if (EE_TmpFile.errormsg.Rows.Count > 0)
                    {
                        this.Refresh();
                        EE_MsgShow();
                    }
                    else
                        this.Close();

                }
                else
                {
                    EE_TmpFile.errormsg.Rows.RemoveAt(0);
                    EE_TmpFile.form_list.RemoveAt(0);
                    if (EE_TmpFile.errormsg.Rows.Count > 0)
                    {
                        Re_msg(Re_Form);
                    }
                    else
                    {
                        // Re_msg runs after Close, which only clears EE_TmpFile.error_msg because
                        // the queue is already empty.
                        this.Close();
                        Re_msg(Re_Form);
                    }
                }


            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// 訊息視窗關閉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EE_MessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Each close request removes exactly one row. For example, with three
                // blank-Form_ID rows queued, the first two closes are cancelled and show rows two
                // and three; the third close goes through.
                if (EE_TmpFile.errormsg.Rows.Count > 0)
                {
                    if (EE_TmpFile.errormsg.Rows[0]["Form_ID"].ToString().Trim() == string.Empty)
                    {
                        EE_TmpFile.errormsg.Rows.RemoveAt(0);
                        if (EE_TmpFile.errormsg.Rows.Count > 0)
                        {
                            e.Cancel = true;
                            this.Refresh();
                            EE_MsgShow();
                        }
                        else
                        {
                            e.Cancel = false;
                        }

                    }
                    else
                    {
                        EE_TmpFile.errormsg.Rows.RemoveAt(0);
                        EE_TmpFile.form_list.RemoveAt(0);
                        if (EE_TmpFile.errormsg.Rows.Count > 0)
                        {
                            e.Cancel = true;
                            Re_msg(Re_Form);
                        }
                        else
                        {
                            e.Cancel = false;
                            Re_msg(Re_Form);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

    }
}
