using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace ElraTec {
  [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
  public class ToolStripDateTimePicker : ToolStripControlHost {
    public ToolStripDateTimePicker() : base(new InternalDateTimePicker()) {
      Picker.Format = DateTimePickerFormat.Custom;
      Picker.CustomFormat = "MM/dd/yy - HH:mm:ss";
      Picker.KeyUp += new System.Windows.Forms.KeyEventHandler(Picker_KeyUp);
      Picker.CloseUp += new EventHandler(Picker_CloseUp);
    }

    private void Picker_CloseUp(object sender, EventArgs e) {
      UpdateControlWithNewInput();
    }

    /// <summary>
    /// Only Return commits; other keys just edit the field.
    /// </summary>
    private void Picker_KeyUp(object in_sender, KeyEventArgs in_args) {
      if (in_args.KeyCode == Keys.Return) {
        UpdateControlWithNewInput();
      }
    }

    private void UpdateControlWithNewInput() {
      // Releasing mouse capture and moving focus to the toolbar makes the picker lose focus, so an
      // edit typed or picked is committed before validation runs.
      Control.Capture = false;
      this.Parent.Focus();

      (this.Control as InternalDateTimePicker).Revalidate();
    }

    // This is used in order to make the text in the bar blank, rather than having it say "ToolStripDateTimePicker".
    public override string Text {
      get { return ""; }
      set { } // This does nothing so that the default text can't be set (since that will show up in the menu bar).
    }

    public DateTimePicker Picker { get { return Control as DateTimePicker; } }

    private class InternalDateTimePicker : DateTimePicker {
      public void Revalidate() {
        // Raises Validating and Validated directly, so handlers see the new value even when focus
        // never leaves the control; the CancelEventArgs result is not checked.
        this.OnValidating(new System.ComponentModel.CancelEventArgs());
        this.OnValidated(new EventArgs());
      }
    }
  }
}
