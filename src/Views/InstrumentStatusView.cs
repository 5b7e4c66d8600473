/*
 * Hosts an instrument status panel, a reset button and an instrument values panel, and binds each
 * to the child view model whose Tag matches it. Attaching first releases any earlier model, then
 * routes the Controls entries by Tag. When the device name contains AHO, it calls HideColumnsIfAho
 * on the values panel. It also subscribes to the grandparent DtmUiViewModel's status area, so the
 * reset button is enabled only while the connection state is Online. Releasing unhooks the same
 * events and controls by the same tags, and Dispose always releases before it disposes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views.InstrumentStatus;
using Mx80HARTGatewayGUI.Views.InstrValues;

namespace Mx80HARTGatewayGUI.Views
{
    public class InstrumentStatusView : ApplicationView, IDtmUiArea<InstrumentStatusViewModel>
    {
        #region Private Fields
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The three controls match Controls entries tagged TAG_InstrumentStatus,
        /// TAG_ResetInstrStatus and TAG_InstrumentValues, in that order.
        /// </summary>
        private InstrumentStatusControl instrumentStatusControl;
        private FdtButtonControl fdtBtnCtlReset;
        private InstrValuesControl instrValuesControl1;
        #endregion

        #region Constructors
        public InstrumentStatusView()
        {
            InitializeComponent();
            // Fill docking is set after the designer setup, so the view takes the whole host area
            // instead of keeping the 817 by 435 designer size.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        #endregion
        #region IDtmUIArea implementation

        /// <summary>
        /// Gets the instrumentStatus view model.
        /// </summary>
        public InstrumentStatusViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Stacks the children down the left at x 3: the status panel at y 3 with height 192, the
        /// button at y 201 and the values panel at y 252 with height 168. Both panels anchor left
        /// and right, so they stretch with the view's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.instrumentStatusControl = new InstrumentStatusControl();
            this.fdtBtnCtlReset = new MmSoftware.DtmManager.DtmUi.WinFormsControls.FdtButtonControl();
            this.instrValuesControl1 = new InstrValuesControl();
            this.SuspendLayout();
            // 
            // instrumentStatusControl
            // 
            this.instrumentStatusControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.instrumentStatusControl.AutoScroll = true;
            this.instrumentStatusControl.BackColor = System.Drawing.Color.White;
            this.instrumentStatusControl.Location = new System.Drawing.Point(3, 3);
            this.instrumentStatusControl.Name = "instrumentStatusControl";
            this.instrumentStatusControl.Size = new System.Drawing.Size(788, 192);
            this.instrumentStatusControl.TabIndex = 0;
            // 
            // fdtBtnCtlReset
            // 
            this.fdtBtnCtlReset.Enabled = false;
            this.fdtBtnCtlReset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdtBtnCtlReset.Location = new Point(3, 201);
            this.fdtBtnCtlReset.Name = "fdtBtnCtlReset";
            this.fdtBtnCtlReset.Size = new System.Drawing.Size(102, 45);
            this.fdtBtnCtlReset.TabIndex = 1;
            this.fdtBtnCtlReset.AutoSize = true;
            // 
            // instrValuesControl1
            // 
            this.instrValuesControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.instrValuesControl1.AutoScroll = true;
            this.instrValuesControl1.BackColor = System.Drawing.Color.White;
            this.instrValuesControl1.Location = new System.Drawing.Point(3, 252);
            this.instrValuesControl1.Name = "instrValuesControl1";
            this.instrValuesControl1.Size = new System.Drawing.Size(788, 168);
            this.instrValuesControl1.TabIndex = 2;
            // 
            // InstrumentStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.instrValuesControl1);
            this.Controls.Add(this.fdtBtnCtlReset);
            this.Controls.Add(this.instrumentStatusControl);
            this.Name = "InstrumentStatusView";
            this.Size = new System.Drawing.Size(817, 435);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This runs on every Dispose call, whether or not disposing is true, so the view-model
            // event handlers are detached in both cases.
            ReleaseViewModelElement();

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Releases the view model element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelPropertyChanged;
                // The DtmUiViewModel sits two Parent steps up. If that ancestor is another type,
                // the cast yields null and the status area handler is not removed.
                var dtmUiViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
                if (dtmUiViewModel != null)
                {
                    dtmUiViewModel.StatusArea.PropertyChanged -= StatusAreaPropertyChanged;
                }

                if (ViewModelElement.Controls != null)
                {
                    foreach (var controlViewModel in ViewModelElement.Controls)
                    {
                        // Children whose Tag matches none of the three known tags are skipped.
                        if (controlViewModel.Tag == "TAG_InstrumentStatus")
                        {
                            instrumentStatusControl.ReleaseViewModelElement();
                            continue;
                        }

                        if (controlViewModel.Tag == "TAG_ResetInstrStatus")
                        {
                            fdtBtnCtlReset.ReleaseViewModelElement();
                            continue;
                        }

                        if (controlViewModel.Tag == "TAG_InstrumentValues")
                        {
                            instrValuesControl1.ReleaseViewModelElement();
                            continue;
                        }
                    }
                }

                // The field is cleared last, so a later call, such as Dispose after an explicit
                // release, finds null and does nothing.
                ViewModelElement = null;
            }
        }

        public void AttachViewModelElement(InstrumentStatusViewModel viewModelElement)
        {
            // A null argument is rejected before the current model is released, so a failed call
            // leaves the existing binding in place.
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            // Releasing first keeps a reattach from adding a second status area subscription or
            // leaving the old child bindings in place.
            ReleaseViewModelElement();

            base.AttachViewModelElement(viewModelElement);
            ViewModelElement = viewModelElement;
            // This must run after ViewModelElement is assigned, because AttachControlViewModels
            // reads its Controls and Parent.
            AttachControlViewModels();
            var dtmUiViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (dtmUiViewModel != null)
            {
                dtmUiViewModel.StatusArea.PropertyChanged += StatusAreaPropertyChanged;
                ConnectionState connState = dtmUiViewModel.StatusArea.ConnectionState;
                // The reset button starts disabled and is enabled only while the DTM is online;
                // the same test is repeated on every status area change.
                fdtBtnCtlReset.Enabled = (connState == ConnectionState.Online);
            }
        }

        /// <summary>
        /// The handler ignores which property changed and rechecks the connection state each time.
        /// For example, a move from Online to any other state disables the reset button.
        /// </summary>
        private void StatusAreaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // ViewModelElement is dereferenced here, so the unsubscribe in ReleaseViewModelElement
            // must happen before the field is set to null.
            DtmUiViewModel dtmUiViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (dtmUiViewModel != null)
            {
                ConnectionState connState = dtmUiViewModel.StatusArea.ConnectionState;
                fdtBtnCtlReset.Enabled = (connState == ConnectionState.Online);
            }
        }

        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        private void UpdateProperty(string propertyName)
        {
        }

        private void AttachControlViewModels()
        {
            // The status panel and the button get this view as their application view before their
            // models are bound.
            instrumentStatusControl.SetApplicationView(this);
            fdtBtnCtlReset.SetApplicationView(this);
            if (ViewModelElement.Controls != null)
            {
                foreach (var controlViewModel in ViewModelElement.Controls)
                {
                    if (controlViewModel.Tag == "TAG_InstrumentStatus")
                    {
                        instrumentStatusControl.AttachViewModelElement(controlViewModel as InstrumentStatusControlViewModel);
                        continue;
                    }

                    if (controlViewModel.Tag == "TAG_ResetInstrStatus")
                    {
                        fdtBtnCtlReset.AttachViewModelElement(controlViewModel as ButtonControlViewModel);
                        continue;
                    }

                    if (controlViewModel.Tag == "TAG_InstrumentValues")
                    {
                        instrValuesControl1.AttachViewModelElement(controlViewModel as InstrValuesControlViewModel);
                        continue;
                    }

                }
            }
            var dtmUiViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (dtmUiViewModel != null)
            {
                var deviceName = dtmUiViewModel.IdentificationArea.DeviceName;
                // Contains is ordinal and case-sensitive, so a name like XAHO2 matches but aho
                // does not.
                if (deviceName.Contains("AHO"))
                {
                    instrValuesControl1.HideColumnsIfAho(true);
                }
            }

        }
    }
}
