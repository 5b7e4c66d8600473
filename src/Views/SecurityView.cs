/*
 * Hosts a single SecurityControl and binds it to the view model's control whose tag is
 * TAG_SecurityGrid. Attaching first releases any earlier binding, then binds the new view model.
 * Releasing clears the property only when something is attached, so calling it twice, or from
 * Dispose after a release, does nothing more.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// UI element that displays the list of hosts allowed to reach the module.
    /// </summary>
    public class SecurityView : ApplicationView, IDtmUiArea<SecurityViewModel>
    {
        private System.ComponentModel.IContainer components;
        private SecurityControl securityControl;

        private void InitializeComponent()
        {
            this.securityControl = new SecurityControl();
            this.SuspendLayout();
            // 
            // securityControl
            // 
            this.securityControl.AutoScroll = true;
            this.securityControl.BackColor = Color.White;
            this.securityControl.Location = new Point(3, 3);
            this.securityControl.Name = "securityControl";
            this.securityControl.Size = new Size(600, 300);
            this.securityControl.TabIndex = 0;
            // 
            // SecurityView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.securityControl);
            this.Name = "SecurityView";
            this.Size = new Size(620, 320);
            this.ResumeLayout(false);
        }

        public SecurityViewModel ViewModelElement { get; private set; }

        public SecurityView()
        {
            InitializeComponent();
        }

        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                securityControl.ReleaseViewModelElement();
                ViewModelElement = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            ReleaseViewModelElement();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void AttachViewModelElement(SecurityViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            // Releasing first means a repeated attach unbinds the earlier view model's grid before
            // the new one is bound.
            ReleaseViewModelElement();
            base.AttachViewModelElement(viewModelElement);
            ViewModelElement = viewModelElement;
            // The control gets its application view before its view model, the same order
            // SNMPConfigControl follows for its controls.
            securityControl.SetApplicationView(this);
            foreach (ControlViewModel control in ViewModelElement.Controls)
            {
                // If no control view model carries this tag, securityControl stays released; a
                // view model of another type reaches it as null through the as cast.
                if (control.Tag == "TAG_SecurityGrid")
                {
                    securityControl.AttachViewModelElement(control as SecurityControlViewModel);
                }
            }
        }
    }
}
