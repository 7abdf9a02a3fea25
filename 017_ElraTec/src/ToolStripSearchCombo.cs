/*
 * Hosts a SearchCombo control on a ToolStrip, and the designer offers it for tool strips only.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ElraTec {
  [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
  public class ToolStripSearchCombo : ToolStripControlHost {
    public ToolStripSearchCombo() : base(new SearchCombo()) { }
  }
}
