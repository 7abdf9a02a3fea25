using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Bulletin
{
    public partial class EE_bulletin : Form
    {
        public EE_bulletin()
        {
            InitializeComponent();
        }

        public void EE_SetData()
        {
        }

        public static string EE_SetDatatableAndGetMarqueeStrign(System.Data.DataTable DT_030)
        {
            return string.Empty;
        }
    }
}
