using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Trust
{
    public partial class EE_Order : Form
    {
        public EE_Order()
        {
            InitializeComponent();
        }

        public EE_Order(PELDALIX.App_Code.EE_FixProtocal application) : this()
        {
        }

        public static void EE_TextBoxCorrect(TextBox Box)
        {
        }

        public static void EE_TextBoxErrorStyle(TextBox Box)
        {
        }
    }
}
