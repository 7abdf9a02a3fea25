/*
 * Combines a search text box and a search/cancel button, driven by a four-value state machine.
 * Focus and text events move the control between the italic prompt, typing, and text-ready states.
 * In the text-ready state, the button or the Enter key raises OnSearch. StartAsyncSearch switches
 * to Searching, where the button cancels through the supplied token source. A continuation on the
 * UI context then returns the control to the text-ready state.
 */
namespace ElraTec
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;
	using System.Threading.Tasks;
	
	//
	// Small UI Widget containing a text combo box and an async 'search' button.
	// Designed for searching log files with the 'MessageStoreFIXLogWindow'
	//
	public class SearchCombo : UserControl
	{
		/// <summary>
		/// The current value is held in m_state and changed only by the Set…State methods.
		/// </summary>
		private enum State
		{
			ReadyForTextEnter,
			EnteringText,
			SearchTextEntered,
			Searching
		}

		/// <summary>
		/// Raised with empty args; subscribers read the search terms through Text.
		/// </summary>
		public event EventHandler OnSearch;
		/// <summary>
		/// Created in the constructor, so Progress&lt;int&gt; posts reports to the UI thread's
		/// context. Reported values must fit the bar's range.
		/// </summary>
		public Progress<int> Progress;

		private readonly Font m_searchTextFont;
		private readonly Font m_readyForTextEnterFont;
		/// <summary>
		/// Non-null only while a search runs; it is set by StartAsyncSearch and cleared by its
		/// continuation.
		/// </summary>
		private CancellationTokenSource m_cancelSearch;
		private State m_state;

		private System.ComponentModel.IContainer components;
		private ComboBox m_comboSearchText;
		private Button m_button;
		private TableLayoutPanel m_layout;
		private ProgressBar m_progressBar;

		private readonly ImageList m_buttonImages = new ImageList();
		private readonly ToolTip m_tooltip = new ToolTip();

		public SearchCombo()
		{
			InitializeComponent();
			Progress = new Progress<int>(val => this.m_progressBar.Value = val);

			// Regular font for typed text, italic font for the placeholder prompt.
			m_searchTextFont = new Font(m_comboSearchText.Font, FontStyle.Regular);
			m_readyForTextEnterFont = new Font(m_comboSearchText.Font, FontStyle.Italic);

			
			m_buttonImages.Images.Add("Search", Properties.Resources.Find_5650);
			m_buttonImages.Images.Add("Cancel", Properties.Resources.Symbols_Critical_16xLG);
			m_button.ImageList = m_buttonImages;
			m_button.ImageKey = "Search";
			SetReadyForTextEnter();
		}
		
		/// <summary>
		/// Setting replaces all items; getting casts each item to string.
		/// </summary>
		public IEnumerable<string> SearchHistory
		{
			set
			{
				m_comboSearchText.Items.Clear();
				m_comboSearchText.Items.AddRange(value.ToArray());
			}

			get
			{
				return m_comboSearchText.Items.Cast<string>();
			}
		}

		public void StartAsyncSearch(Task in_searchTask, CancellationTokenSource in_cancelSearch)
		{
			// Only one search may run at a time.
			Trace.Assert(m_cancelSearch == null);
			SetSearchingState();

			m_cancelSearch = in_cancelSearch;
			// The continuation runs however the task ends, including faulted or cancelled. It runs
			// on the context captured here, so this method must be called from the UI thread.
			in_searchTask.ContinueWith(task =>
			{
				m_cancelSearch = null;
				SetSearchTextEnteredState();
			},
			TaskScheduler.FromCurrentSynchronizationContext());
		}
		
		void SearchCombo_Layout(object in_sender, LayoutEventArgs in_args)
		{
			// keep the button the same height as the text entry field
			m_button.Height = m_comboSearchText.Height;
		}
		
		void Button_Click(object in_sender, EventArgs in_args)
		{
			// In the prompt and typing states the button is disabled, so clicks only matter in
			// these two states.
			if (m_state == State.SearchTextEntered)
			{
				StartSearch();
			}
			else if (m_state == State.Searching)
			{
				m_cancelSearch.Cancel();
			}
		}

		//
		// The search button has been clicked, or 'enter' has been pressed in the
		//   text field.
		//
		void StartSearch()
		{
			if (OnSearch != null)
			{
				OnSearch(this, new EventArgs());
			}
		}

		void ComboSearchText_TextUpdate(object in_sender, EventArgs in_args)
		{
			// An empty box moves to the typing state, which keeps the prompt off while focus stays
			// in the field.
			if (m_comboSearchText.Text != "")
				SetSearchTextEnteredState();
			else
				SetEnteringTextState();
		}

		void ComboSearchText_Enter(object in_sender, EventArgs in_args)
		{
			// Clears the placeholder prompt when focus enters, so the user types into an empty
			// box.
			if (m_state == State.ReadyForTextEnter)
				SetEnteringTextState();
		}

		void ComboSearchText_Leave(object in_sender, EventArgs in_args)
		{
			// Restores the prompt only if nothing was typed; entered text is kept.
			if (m_comboSearchText.Text == "")
				SetReadyForTextEnter();
		}

		void ComboSearchText_KeyPress(object in_sender, KeyPressEventArgs in_args)
		{
			if (m_state == State.SearchTextEntered)
			{
				// '\r' is the Enter key; outside the text-ready state it does nothing.
				if (in_args.KeyChar == '\r')
					StartSearch();
			}
		}

		void ComboSearchText_SelectedIndexChanged(object in_sender, EventArgs in_args)
		{
			if (m_comboSearchText.Text != "")
			{
				SetSearchTextEnteredState();
			}
		}

		void SetReadyForTextEnter()
		{
			m_state = State.ReadyForTextEnter;
			// The prompt is the box's real text, so Text returns it while in this state.
			m_comboSearchText.Text = "Enter Search Term(s) For Time Range";
			m_comboSearchText.Font = m_readyForTextEnterFont;
			m_comboSearchText.Enabled = true;
			m_button.Enabled = false;
			m_button.ImageKey = "Search";
			m_progressBar.Visible = false;
		}

		void SetSearchTextEnteredState()
		{
			m_state = State.SearchTextEntered;
			m_button.Enabled = true;
			m_comboSearchText.Enabled = true;
			m_progressBar.Visible = false;
			m_button.ImageKey = "Search";
			m_tooltip.SetToolTip(m_button, "Enter one or more terms for which the specified timestamp range " +
				"\nwill be searched." +
				"\n\nMultiple terms should be separated by commas." +
				"\n\nThe specified search mode (MatchAny, MatchAll, MatchExactString)" +
				"\ndetermines how the contents of this field are interpreted and how" +
				"\nthe search determines a match; see the tooltip for the search mode" +
				"\ncombo box for more details.");
		}

		void SetEnteringTextState()
		{
			m_state = State.EnteringText;
			m_comboSearchText.Text = "";
			m_comboSearchText.Font = m_searchTextFont;
			m_button.Enabled = false;
		}

		void SetSearchingState()
		{
			m_state = State.Searching;
			// The button stays enabled while searching because it now acts as Cancel.
			m_comboSearchText.Enabled = false;
			m_progressBar.Visible = true;
			m_progressBar.Value = 0;
			m_button.ImageKey = "Cancel";
			m_tooltip.SetToolTip(m_button, "Cancel Search");
		}

		public override string Text
		{
			get
			{
				return m_comboSearchText.Text;
			}

			set
			{
				m_comboSearchText.Text = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Two columns: the combo box takes the remaining width and the button a fixed 22 pixels. A
		/// second, 2-pixel row holds the progress bar across both columns.
		/// </summary>
		private void InitializeComponent()
		{
			m_comboSearchText = new ComboBox();
			m_button = new Button();
			m_layout = new TableLayoutPanel();
			m_progressBar = new ProgressBar();
			m_layout.SuspendLayout();
			this.SuspendLayout();
			//
			// m_comboSearchText
			//
			m_comboSearchText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			m_comboSearchText.FlatStyle = FlatStyle.Flat;
			m_comboSearchText.Location = new Point(0, 33);
			m_comboSearchText.Margin = new Padding(0);
			m_comboSearchText.Name = "m_comboSearchText";
			m_comboSearchText.Size = new Size(746, 21);
			m_comboSearchText.TabIndex = 0;
			m_comboSearchText.SelectedIndexChanged += new EventHandler(ComboSearchText_SelectedIndexChanged);
			m_comboSearchText.TextUpdate += new EventHandler(ComboSearchText_TextUpdate);
			m_comboSearchText.Enter += new EventHandler(ComboSearchText_Enter);
			m_comboSearchText.KeyPress += new KeyPressEventHandler(ComboSearchText_KeyPress);
			m_comboSearchText.Leave += new EventHandler(ComboSearchText_Leave);
			//
			// m_button
			//
			m_button.Anchor = AnchorStyles.None;
			m_button.FlatAppearance.BorderSize = 0;
			m_button.FlatAppearance.MouseOverBackColor = SystemColors.GradientActiveCaption;
			m_button.FlatStyle = FlatStyle.Flat;
			m_button.Image = Properties.Resources.Find_5650;
			m_button.ImageAlign = ContentAlignment.MiddleRight;
			m_button.Location = new Point(746, 32);
			m_button.Margin = new Padding(0);
			m_button.Name = "m_button";
			m_button.Size = new Size(22, 22);
			m_button.TabIndex = 1;
			m_button.UseVisualStyleBackColor = true;
			m_button.Click += new EventHandler(Button_Click);
			//
			// m_layout
			//
			m_layout.ColumnCount = 2;
			m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
			m_layout.Controls.Add(m_comboSearchText, 0, 0);
			m_layout.Controls.Add(m_button, 1, 0);
			m_layout.Controls.Add(m_progressBar, 0, 1);
			m_layout.Dock = DockStyle.Fill;
			m_layout.Location = new Point(0, 0);
			m_layout.Margin = new Padding(0);
			m_layout.Name = "m_layout";
			m_layout.RowCount = 2;
			m_layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			m_layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
			m_layout.Size = new Size(768, 89);
			m_layout.TabIndex = 2;
			//
			// m_progressBar
			//
			m_progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_layout.SetColumnSpan(m_progressBar, 2);
			m_progressBar.Location = new Point(0, 87);
			m_progressBar.Margin = new Padding(0);
			m_progressBar.MaximumSize = new Size(0, 2);
			m_progressBar.MinimumSize = new Size(0, 2);
			m_progressBar.Name = "m_progressBar";
			m_progressBar.Size = new Size(768, 2);
			m_progressBar.Style = ProgressBarStyle.Continuous;
			m_progressBar.TabIndex = 2;
			m_progressBar.Value = 50;
			//
			// SearchCombo
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(m_layout);
			this.Margin = new Padding(0);
			this.MinimumSize = new Size(250, 22);
			this.Name = "SearchCombo";
			this.Size = new Size(768, 89);
			this.Layout += new LayoutEventHandler(SearchCombo_Layout);
			m_layout.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
