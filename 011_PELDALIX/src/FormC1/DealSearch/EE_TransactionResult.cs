using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.DealSearch
{
    public partial class EE_TransactionResult : Form
    {
        public EE_TransactionResult()
        {
            InitializeComponent();
        }
    }
}
