/*
 * Shows the application's product version in a fixed-size dialog.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Version
{
    /// <summary>
    /// EE_Contact
    /// 功能說明:版本資訊
    /// </summary>
    public partial class EE_Contact : Form
    {
        public EE_Contact()
        {
            InitializeComponent();
        }

        private void EE_Contact_Load(object sender, EventArgs e)
        {
            // Application.ProductVersion reads the version from the running assembly's attributes.
            lb_Version.Text = "造市報價系統  版本 " + Application.ProductVersion;
        }
    }
}
