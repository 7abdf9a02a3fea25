using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Version
{
    public partial class EE_Contact : Form
    {
        public EE_Contact()
        {
            InitializeComponent();
        }
    }
}
