/*
 * Hosts a NumericUpDown on a ToolStrip, exposing the control itself and a Value property that
 * keeps assigned numbers within the control's range.
 */
using System;
using System.Linq;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace ElraTec {
  [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
  public class ToolStripNumericUpDown : ToolStripControlHost {
    public ToolStripNumericUpDown() : base(new InternalNumericUpDown()) { }

    public decimal Value {
      get { return UpDown.Value; }
      // With Minimum 0 and Maximum 100, assigning 150 stores 100 and assigning -5 stores 0, where
      // setting the control's Value directly would throw.
      set { UpDown.Value = Math.Max(UpDown.Minimum, Math.Min(UpDown.Maximum, value)); }
    }

    public NumericUpDown UpDown { get { return Control as NumericUpDown; } }

    private class InternalNumericUpDown : NumericUpDown {
      public void Revalidate() {
        this.OnValidating(new System.ComponentModel.CancelEventArgs());
        this.OnValidated(new EventArgs());
      }
    }
  }
}
