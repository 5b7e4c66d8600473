/*
 * Shows a rack id picked from a fixed four-item list and a CRA number from 0 to 159. Both values
 * come from an XML element in the view model's XmlValueAttribute, which carries Label, RackId,
 * CRA_Number and Modified attributes. AttachViewModelElement subscribes to PropertyChanged and
 * runs a full refresh that parses the element, fills the widgets and sets IsInitialized. After
 * initialization, a user change marks the view model modified, shows the modified icon and writes
 * CreateXmlBuffer's result back through ApplyValueFromString. The number box can be used only
 * while the combo shows "CRA" and the view model is enabled and not read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.Xml;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.Helpers;

namespace Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl
{
    public class RackIdControl : MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtControl, 
                                 MmSoftware.DtmManager.DtmUi.WinFormsControls.IDtmUiArea<RackIdControlViewModel>
    {

        #region Member Fields
        private System.ComponentModel.IContainer components;
        private Label lblLabel;
        private ComboBox cbRackId;
        private Label lblHyphen;
        private NumericUpDown nmUpDownCra;
        private PictureBox imgStatus;
        private RackIdControlViewModel _viewModel;

        #endregion

        #region [ Public Methods ...]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo uses DropDownList, so only Mx80, M58A, M58B or CRA can be chosen. The number
        /// box keeps the default minimum of 0 and a maximum of 159. SelectionChangeCommitted is
        /// raised for user choices but not when code sets SelectedItem, so UpdateUI can set the
        /// combo without triggering a write-back.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.cbRackId = new System.Windows.Forms.ComboBox();
            this.lblHyphen = new System.Windows.Forms.Label();
            this.nmUpDownCra = new System.Windows.Forms.NumericUpDown();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpDownCra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Enabled = true;
            this.lblLabel.Location = new System.Drawing.Point(-1, 7);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(35, 13);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "label1";
            // 
            // cbRackId
            // 
            this.cbRackId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRackId.FormattingEnabled = true;
            this.cbRackId.Items.AddRange(new object[] {
            "Mx80",
            "M58A",
            "M58B",
            "CRA"});
            this.cbRackId.Location = new System.Drawing.Point(159, 4);
            this.cbRackId.Name = "cbRackId";
            this.cbRackId.Size = new System.Drawing.Size(70, 21);
            this.cbRackId.TabIndex = 1;
            this.cbRackId.SelectionChangeCommitted += new System.EventHandler(this.cbRackId_SelectionChangeCommitted);
            // 
            // lblHyphen
            // 
            this.lblHyphen.AutoSize = true;
            this.lblHyphen.Location = new System.Drawing.Point(236, 7);
            this.lblHyphen.Name = "lblHyphen";
            this.lblHyphen.Size = new System.Drawing.Size(10, 13);
            this.lblHyphen.TabIndex = 2;
            this.lblHyphen.Text = "-";
            // 
            // nmUpDownCra
            // 
            this.nmUpDownCra.Location = new System.Drawing.Point(252, 5);
            this.nmUpDownCra.Maximum = new decimal(new int[] {
            159,
            0,
            0,
            0});
            this.nmUpDownCra.Name = "nmUpDownCra";
            this.nmUpDownCra.Size = new System.Drawing.Size(37, 20);
            this.nmUpDownCra.TabIndex = 3;
            this.nmUpDownCra.ValueChanged += new System.EventHandler(this.NmUpDownCraValueChanged);
            // 
            // imgStatus
            // 
            this.imgStatus.Location = new System.Drawing.Point(132, 5);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(21, 21);
            this.imgStatus.TabIndex = 4;
            this.imgStatus.TabStop = false;
            // 
            // RackIdControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.imgStatus);
            this.Controls.Add(this.nmUpDownCra);
            this.Controls.Add(this.lblHyphen);
            this.Controls.Add(this.cbRackId);
            this.Controls.Add(this.lblLabel);
            this.Name = "RackIdControl";
            this.Size = new System.Drawing.Size(321, 29);
            ((System.ComponentModel.ISupportInitialize)(this.nmUpDownCra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Stays false until the first full refresh has read a non-null XmlValueAttribute. While it
        /// is false, user edits update the view model but are neither marked modified nor written
        /// back.
        /// </summary>
        public bool IsInitialized { get; set; }

        #endregion
        #region [ Public Methods...]
        public RackIdControl()
        {
            InitializeComponent();
            // enable the combobox and nmUpdown control
            nmUpDownCra.Enabled = true;
            cbRackId.Enabled = true;
            IsInitialized = false;
        }
        /// <summary>
        /// Releases the view model element from the view.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                // Unsubscribing stops a detached view model from updating this control; calling
                // this with nothing attached does nothing.
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        #region IDtmUiArea<RackIdControlViewModel> Members

        /// <summary>
        /// Gets the view model element.
        /// </summary>
        /// <value>The view model element.</value>
        public RackIdControlViewModel ViewModelElement
        {
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// Attaches the view model element to the view.
        /// </summary>
        /// <param name="viewModelElement">The view model element.</param>
        public void AttachViewModelElement(RackIdControlViewModel viewModelElement)
        {
            // Releasing first keeps a re-attach from leaving the previous view model subscribed.
            // The argument must not be null, because the subscription below dereferences it.
            ReleaseViewModelElement();
            _viewModel = viewModelElement;

            _viewModel.PropertyChanged += HandleViewModelPropertyChanged;

            UpdateProperty(null);
        }
        #endregion

        #endregion
        #region [ Private Methods ... ]
        
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// A null or empty name refreshes everything, "XmlValue" re-parses the XML, and "Enabled"
        /// recomputes which widgets can be used; any other name changes nothing.
        /// </summary>
        private void UpdateProperty(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || propertyName.Equals("XmlValue"))
            {
                if(ViewModelElement.XmlValueAttribute != null)
                {
                    XmlTextReader reader = new XmlTextReader(ViewModelElement.XmlValueAttribute, XmlNodeType.Element, null);
                    if (reader != null)
                    {
                        if (reader.Read())
                        {
                            // Only the first element is read; if it has no attributes, the view
                            // model and widgets keep their values.
                            if (reader.AttributeCount > 0)
                            {
                                _viewModel.Label = reader.GetAttribute("Label");
                                _viewModel.RackIdAttribute = reader.GetAttribute("RackId");
                                _viewModel.CraNumberAttribute = reader.GetAttribute("CRA_Number");
                                int value = 0;
                                // If CRA_Number is missing or not an integer, CraValue keeps its
                                // previous value.
                                if (int.TryParse(_viewModel.CraNumberAttribute, out value))
                                {
                                    _viewModel.CraValue = value;
                                }
                                // Only the exact text "1" counts as modified; "0", any other text
                                // or a missing attribute gives false.
                                _viewModel.Modified = reader.GetAttribute("Modified") == "1" ? true : false;
                                UpdateUI(_viewModel.Modified);
                            }
                        }
                        reader.Close();
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            // This runs after UpdateUI, so the ValueChanged raised while loading
                            // sees IsInitialized as false and writes nothing back.
                            IsInitialized = true;
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(propertyName) || propertyName == "Enabled")
            {
                // True when the control is disabled or read-only.
                bool disabled = !ViewModelElement.Enabled || ViewModelElement.ReadOnly;
                BothControlEnable(disabled);
            }
        }

        private void UpdateUI(bool modified)
        {
            // Only the label "Rack ID" is replaced by the translated resource; any other label
            // leaves lblLabel's current text unchanged.
            if (!string.IsNullOrEmpty(_viewModel.Label) && _viewModel.Label.Equals("Rack ID"))
            {
                lblLabel.Text = Properties.Resources.RACK_ID;
            }
            cbRackId.SelectedItem = _viewModel.RackIdAttribute;
            // Setting Value fires ValueChanged, which only stores CraValue: the value is the view
            // model's own. A CraValue outside 0..159 makes NumericUpDown throw.
            nmUpDownCra.Value = _viewModel.CraValue;
            SetDirtyStatus(modified);
        }

        private void NmUpDownCraValueChanged(object sender, EventArgs e)
        {
            // The comparison happens before the value is stored. When UpdateUI pushes a CraValue
            // of 12 into the box, the difference is zero and nothing is written back; a user
            // spinning from 12 to 13 counts as a change.
            bool changedByUser = _viewModel.CraValue != (int)nmUpDownCra.Value;
            _viewModel.CraValue = (int)nmUpDownCra.Value;
            if (IsInitialized && changedByUser)
            {
                _viewModel.Modified = true;
                SetDirtyStatus(_viewModel.Modified);
                _viewModel.ApplyValueFromString(_viewModel.CreateXmlBuffer());
            }
        }
        private void SetDirtyStatus(bool status)
        {
            imgStatus.Image = status ? ImageLibrary.Instance.Modified : ImageLibrary.Instance.Transparent;
        }
        /// <summary>
        /// Sets Enabled and ReadOnly together, so the box is either fully usable or fully locked.
        /// </summary>
        private void EnableCraControl(bool status)
        {
            nmUpDownCra.Enabled = status;
            nmUpDownCra.ReadOnly = !status;
        }

        /// <summary>
        /// The combo follows the disabled flag alone. The number box is enabled only when the combo
        /// is usable and its selected item is "CRA", so selecting M58A, for example, locks it.
        /// </summary>
        private void BothControlEnable(bool disabled)
        {
            cbRackId.Enabled = !disabled;
            if (!disabled)
            {
                string strSelectedItem = cbRackId.SelectedItem.ToString();
                EnableCraControl(strSelectedItem.Equals("CRA"));
            }
            else
            {
                EnableCraControl(false);
            }
        }

        private void cbRackId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Committing the item already stored changes nothing. A different item updates the
            // number box's state immediately and is written back only after initialization.
            if (!_viewModel.RackIdAttribute.Equals(cbRackId.SelectedItem.ToString()))
            {
                _viewModel.RackIdAttribute = cbRackId.SelectedItem.ToString();
                EnableCraControl(_viewModel.RackIdAttribute.Equals("CRA"));
                if (IsInitialized)
                {
                    _viewModel.Modified = true;
                    SetDirtyStatus(_viewModel.Modified);
                    _viewModel.ApplyValueFromString(_viewModel.CreateXmlBuffer());
                }
            }
        }
        #endregion
    }
}
