/*
 * A blank 600 by 400 window with no behaviour of its own.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.WindowsF
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
