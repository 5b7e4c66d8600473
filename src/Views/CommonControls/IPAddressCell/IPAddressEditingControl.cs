/*
 * Edits an IP address in a grid cell as four borderless digit boxes, which layout spreads evenly
 * across the width and paint separates with drawn dots. Key presses admit only digits and control
 * keys, and '.' jumps to the next box. A box is clamped to its own range, set through
 * SetFieldRange, when focus leaves it and again when the grid asks for the formatted value. Every
 * text change marks the control as changed and reports the grid's current cell as dirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views.CommonControls.IPAddressCell
{
    /// <summary>
    /// The editing control of an <see cref="IPAddressCell"/>: four fields of digits, one a portion
    /// of the address, each kept within its range when the user leaves it. Its text is the four
    /// fields joined by dots, "..." while they are empty.
    /// </summary>
    public class IPAddressEditingControl : UserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Boxes run left to right as 0 to 3; the handlers recover a sender's index with
        /// Array.IndexOf.
        /// </summary>
        private readonly TextBox[] _fields = new TextBox[4];
        /// <summary>
        /// Per-box bounds read by ClampField; they start as the full byte range.
        /// </summary>
        private readonly byte[] _minimum = { 0, 0, 0, 0 };
        private readonly byte[] _maximum = { 255, 255, 255, 255 };

        /// <summary>
        /// Initializes a new instance of the <see cref="IPAddressEditingControl"/> class.
        /// </summary>
        public IPAddressEditingControl()
        {
            SuspendLayout();
            for (int field = 0; field < _fields.Length; field++)
            {
                // Three characters hold "255" but also admit "999", which stays until the box is
                // clamped.
                TextBox box = new TextBox { MaxLength = 3, BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center };
                box.KeyPress += HandleKeyPress;
                box.TextChanged += HandleTextChanged;
                box.Leave += HandleLeave;
                _fields[field] = box;
            }
            Controls.AddRange(_fields);
            ResumeLayout();
        }

        /// <summary>
        /// Gets or sets the address, the four fields joined by dots.
        /// </summary>
        public override string Text
        {
            get { return string.Format("{0}.{1}.{2}.{3}", _fields[0].Text, _fields[1].Text, _fields[2].Text, _fields[3].Text); }
            set
            {
                // "10.0.1" fills three boxes and clears the fourth; parts beyond four are ignored,
                // and null clears all four. Each assignment raises TextChanged, so setting Text
                // also marks the cell dirty.
                string[] parts = (value ?? string.Empty).Split('.');
                for (int field = 0; field < _fields.Length; field++)
                {
                    _fields[field].Text = field < parts.Length ? parts[field] : string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the range of one of the four fields.
        /// </summary>
        public void SetFieldRange(int field, byte minimum, byte maximum)
        {
            _minimum[field] = minimum;
            _maximum[field] = maximum;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // With 120 pixels, width is 30: boxes start at x = 2, 32, 62, 92 and are 24 wide, and
            // dots are drawn at x = 25, 55, 85.
            int width = ClientSize.Width / _fields.Length;
            for (int field = 0; field < _fields.Length; field++)
            {
                _fields[field].SetBounds(field * width + 2, 1, width - 6, ClientSize.Height - 2);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = ClientSize.Width / _fields.Length;
            for (int field = 1; field < _fields.Length; field++)
            {
                e.Graphics.DrawString(".", Font, Brushes.Black, field * width - 5, 1);
            }
        }

        private void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox box = (TextBox)sender;
            int field = Array.IndexOf(_fields, box);
            // A '.' in the last box skips this branch and is swallowed by the next one.
            if (e.KeyChar == '.' && field < _fields.Length - 1)
            {
                _fields[field + 1].Focus();
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void HandleLeave(object sender, EventArgs e)
        {
            ClampField(Array.IndexOf(_fields, sender));
        }

        /// <summary>
        /// Brings a field that is not empty into its range.
        /// </summary>
        private void ClampField(int field)
        {
            int value;
            // Empty or non-numeric text fails to parse and is left as it is. With range 10 to 255,
            // "300" becomes "255", "7" becomes "10" and "050" becomes "50".
            if (int.TryParse(_fields[field].Text, out value))
            {
                _fields[field].Text = Math.Min(Math.Max(value, _minimum[field]), _maximum[field]).ToString();
            }
        }

        private void HandleTextChanged(object sender, EventArgs e)
        {
            // Set before notifying, so the grid sees a changed value when it reacts to the dirty
            // cell.
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

        #region IDataGridViewEditingControl Members

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            // Unlike GetEditingControlFormattedValue, this returns the dotted text without
            // clamping.
            get { return Text; }
            // A non-string value becomes null, which clears all four boxes.
            set { Text = value as string; }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            BackColor = dataGridViewCellStyle.BackColor;
            foreach (TextBox box in _fields)
            {
                box.Font = Font;
                box.BackColor = BackColor;
            }
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off, so Shift+Left and similar keys are kept here too.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                case Keys.Back:
                    // These keys edit or move within a box instead of moving the grid's selection.
                    return true;
                default:
                    // Any other key goes to the grid whenever the grid wants it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            for (int field = 0; field < _fields.Length; field++)
            {
                ClampField(field);
            }
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Only the first box is selected; editing always starts in box 0.
            if (selectAll)
            {
                _fields[0].SelectAll();
            }
            _fields[0].Focus();
        }

        #endregion
    }
}
