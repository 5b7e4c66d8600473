using System;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views.CommonControls.IPAddressCell
{
    /// <summary>
    /// The class to create an IP address cell which contains 4 portion of editable areas having valid range.
    /// </summary>
    public class IPAddressCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Gets or sets the minimum valid IP address.
        /// </summary>
        /// <value>The minimum valid IP address.</value>
        public string MinIPValue { get; set; }
        /// <summary>
        /// Gets or sets the maximum valid IP address.
        /// </summary>
        /// <value>The maximum valid IP address.</value>
        public string MaxIPValue { get; set; }
        /// <summary>
        /// Gets or sets IP address editing control.
        /// </summary>
        /// <value>The IP address editing control.</value>
        public IPAddressEditingControl IPEditingControl { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="IPAddressCell"/> class.
        /// </summary>
        public IPAddressCell()
            : base()
        {
        }
        /// <summary>
        /// Initializes the editing control.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="initialFormattedValue">The initial formatted value.</param>
        /// <param name="dataGridViewCellStyle">The data grid view cell style.</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call sets the control's text from the formatted value; the assignments
            // below run after it and replace that text.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            IPAddressEditingControl ctl = DataGridView.EditingControl as IPAddressEditingControl;
            // Mono's text box cell installs a text box of its own as the editing control; the
            // address is then edited as text.
            if (ctl == null)
            {
                return;
            }
            // Save the editing control to set the range of each IP address portion textboxes.
            IPEditingControl = ctl;
            // Set the range of each IP address portion.
            SetRange();
            // If the cell value is null, set the usual IP address as Default("127.0.0.1").
            if (Value == null)
            {
                ctl.Text = DefaultNewRowValue.ToString();
            }
            // If the cell value is not null, set the current value as IP Address.
            else
            {
                ctl.Text = Value.ToString();
            }
        }
        /// <summary>
        /// Sets the range of each IP address portions.
        /// </summary>
        private void SetRange()
        {
            // Ranges are applied only when both bounds are set. Otherwise the control keeps
            // whatever field ranges it already has.
            if (!String.IsNullOrEmpty(MinIPValue) && !String.IsNullOrEmpty(MaxIPValue))
            {
                string[] minIPPart = MinIPValue.Split('.');
                string[] maxIPPart = MaxIPValue.Split('.');
                // Both bounds need exactly four dot-separated portions. For example, "10.0.0"
                // leaves every portion unchanged.
                if ((minIPPart.Length == 4) && (maxIPPart.Length == 4))
                {
                    for (int i = 0, portionCount = minIPPart.Length; i < portionCount; i++)
                    {
                        string min = minIPPart[i];
                        string max = maxIPPart[i];
                        byte minimum;
                        byte maximum;
                        // Each portion must parse as a byte (0–255), so "256" or "a" fails here.
                        if (Byte.TryParse(min, out minimum) && Byte.TryParse(max, out maximum))
                        {
                            IPEditingControl.SetFieldRange(i, minimum, maximum);
                        }
                        else
                        {
                            // Ranges already set for earlier portions stay in place, and later
                            // portions are skipped. For example, min "10.0.x.0" sets only portions
                            // 0 and 1.
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gets the type of the editing control.
        /// </summary>
        /// <value>The type of the editing control.</value>
        public override Type EditType
        {
            // The grid creates the editing control from this type, which is what lets the cast in
            // InitializeEditingControl yield the control.
            get
            {
                // Return the type of the editing control IPAddressEditingControl.
                return typeof(IPAddressEditingControl);
            }
        }
        /// <summary>
        /// Gets the default type of the value.
        /// </summary>
        /// <value>The type of the value.</value>
        public override Type ValueType
        {
            // Values are kept as dotted text, the same text that Value.ToString() puts into the
            // editing control.
            get
            {
                // Return the type of the value that DataGridViewTextBoxCell contains.
                return typeof(string);
            }
        }

        /// <summary>
        /// Gets the default new row value.
        /// </summary>
        /// <value>The default new row value.</value>
        public override object DefaultNewRowValue
        {
            get
            {
                // Use the usual IP address as the default value.
                return "127.0.0.1";
            }
        }
    }
}
