using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    public partial class EE_DownloadState : Form
    {
        public EE_DownloadState()
        {
            InitializeComponent();
        }

        public void EE_ChangeMsg(string Msg)
        {
        }

        public void EE_StartPgBar()
        {
        }

        public void EE_FinPgBar()
        {
        }
    }
}
