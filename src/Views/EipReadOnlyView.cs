/*
 * Shows a read-only application view holding an option control in a group box above an
 * EIPConfigControl. Attaching a view model first releases any previous one, then hands each child
 * its view model by matching control tags and subscribes to the status area of the grandparent
 * DtmUiViewModel. Releasing undoes those steps using the same tags, and Dispose runs the release
 * before base disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.Properties;
using Mx80HARTGatewayGUI.Helpers;


namespace Mx80HARTGatewayGUI.Views
{
    public class EipReadOnlyView : ApplicationView, IDtmUiArea<EipReadOnlyViewModel>
    {
        private System.ComponentModel.IContainer components;
        private FdtOptionControl optNone;
        private EIPConfigControl eipConfigControl;
        private GroupBox groupBox1;

        /// <summary>
        /// Places the option control at (10,21) inside a 502x107 group box at (3,5); the
        /// configuration control starts below it at y=123, and its 429-pixel height fills most of
        /// the 556-pixel view.
        /// </summary>
        private void InitializeComponent()
        {
            this.optNone = new FdtOptionControl();
            this.groupBox1 = new GroupBox();
            this.eipConfigControl = new EIPConfigControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // optNone
            // 
            this.optNone.BackColor = Color.White;
            this.optNone.LabelLines = 1;
            this.optNone.Location = new Point(10, 21);
            this.optNone.Name = "optNone";
            this.optNone.Size = new Size(178, 30);
            this.optNone.TabIndex = 0;
            this.optNone.Tooltip = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optNone);
            this.groupBox1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(502, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // eipConfigControl
            // 
            this.eipConfigControl.AutoScroll = true;
            this.eipConfigControl.BackColor = Color.White;
            this.eipConfigControl.Location = new Point(0, 123);
            this.eipConfigControl.Name = "eipConfigControl";
            this.eipConfigControl.Size = new Size(535, 429);
            this.eipConfigControl.TabIndex = 1;
            // 
            // EipReadOnlyView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.eipConfigControl);
            this.Name = "EipReadOnlyView";
            this.Size = new Size(577, 556);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Null whenever no view model is attached; release and attach both test or set it.
        /// </summary>
        public EipReadOnlyViewModel ViewModelElement { get; private set; }

        public EipReadOnlyView()
        {
                    
            InitializeComponent();
        }
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                                
                ViewModelElement.PropertyChanged -= HandleViewModelPropertyChanged;

                // The status area belongs to the grandparent view model; when that is not a
                // DtmUiViewModel, no status handler is touched.
                DtmUiViewModel appViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;

                if (appViewModel != null)
                {
                    appViewModel.StatusArea.PropertyChanged -= StatusAreaPropertyChanged;
                }

                if (ViewModelElement.Controls != null)
                {
                    foreach (ControlViewModel control in ViewModelElement.Controls)
                    {
                        // These tags must match those in AttachControlViewModels, otherwise a
                        // child control would keep its view model after release.
                        if (control.Tag == "TAG_EIPEOConfig")
                        {
                            eipConfigControl.ReleaseViewModelElement();
                        }
                        else if (control.Tag == "TAG_None")
                        {
                            optNone.ReleaseViewModelElement();
                        }                        
                    }
                }
               
                ViewModelElement = null;
                
            }

        }
        protected override void Dispose(bool disposing)
        {
            // Releasing before base disposal detaches event handlers and child view models while
            // the controls still exist.
            ReleaseViewModelElement();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void AttachViewModelElement(EipReadOnlyViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            // Releasing first means re-attaching, even the same instance, does not leave a second
            // subscription on the status area.
            ReleaseViewModelElement();
            base.AttachViewModelElement(viewModelElement);
            ViewModelElement = viewModelElement;
            // Child view models are attached only after ViewModelElement is set, because
            // AttachControlViewModels reads its Controls.
            AttachControlViewModels();

           
            DtmUiViewModel appViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;

            if (appViewModel != null)
            {                
                appViewModel.StatusArea.PropertyChanged += StatusAreaPropertyChanged;
                bool bStatus = appViewModel.StatusArea.ConnectionState == ConnectionState.Online;
                           
            }
        }
        
        private void StatusAreaPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            DtmUiViewModel appViewModel = ViewModelElement.Parent.Parent as DtmUiViewModel;

            if (appViewModel != null)
            {                
                bool bEnable = appViewModel.StatusArea.ConnectionState == ConnectionState.Online;
            }
        }
       
        /// <summary>
        /// Do update of the GUI controls when properties of the view model have changed.
        /// </summary>
        /// <param name="sender">View model as sender that calls this method.</param>
        /// <param name="e">PropertyChangedEventArgs contains the name of the property.</param>
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates a property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
        }
     
        /// <summary>
        /// Attach all controls with their view models.
        /// </summary>
        private void AttachControlViewModels()
        {
            // Both child controls get this view as their application view even when no control
            // with their tag is present.
            eipConfigControl.SetApplicationView(this);
            optNone.SetApplicationView(this);

            // In this case we know only the controls, if there are any.
            if (ViewModelElement.Controls != null)
            {
                // Controls with other tags are ignored; the as-casts pass null to a child when a
                // tagged control is of an unexpected type.
                foreach (ControlViewModel control in ViewModelElement.Controls)
                {                    
                    if (control.Tag == "TAG_EIPEOConfig")
                    {
                        eipConfigControl.AttachViewModelElement(control as EIPConfigControlViewModel);
                    }
                    else if (control.Tag == "TAG_None")
                    {
                        optNone.AttachViewModelElement(control as OptionControlViewModel);
                    }
                }
            }
        }

    }
}
