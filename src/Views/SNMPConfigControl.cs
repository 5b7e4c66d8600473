using System;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// UI element that displays the SNMP settings of the module: the managers, the agent's
    /// location and contact, the community names and the two SNMP switches.
    /// </summary>
    public partial class SNMPConfigControl : ApplicationView, IDtmUiArea<SNMPConfigControlViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SNMPConfigControl"/> class.
        /// </summary>
        public SNMPConfigControl()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Gets the view model element that this UI element is attached to.
        /// </summary>
        public SNMPConfigControlViewModel ViewModelElement { get; private set; }

        #region IDtmUiArea<SNMPConfigControlViewModel> Members

        /// <summary>
        /// Connects this UI element and its controls, by their tags, to a view model element.
        /// </summary>
        /// <param name="viewModelElement">The view model element to connect this UI element with.</param>
        public void AttachViewModelElement(SNMPConfigControlViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            this.ReleaseViewModelElement();
            base.AttachViewModelElement(viewModelElement);
            this.ViewModelElement = viewModelElement;
            this.AttachControlViewModels();
        }

        /// <summary>
        /// Releases the attached view model element and the view models of its controls.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (this.ViewModelElement != null)
            {
                this.fdtIpCntrlManager1.ReleaseViewModelElement();
                this.fdtIpCntrlManager2.ReleaseViewModelElement();
                this.fdtTxtCntrlLocation.ReleaseViewModelElement();
                this.fdtTxtCntrlContact.ReleaseViewModelElement();
                this.fdtTxtCntrlGet.ReleaseViewModelElement();
                this.fdtTxtCntrlSet.ReleaseViewModelElement();
                this.fdtTxtCntrlTrap.ReleaseViewModelElement();
                this.chkSNMPManager.ReleaseViewModelElement();
                this.chkEnableTrap.ReleaseViewModelElement();
                this.ViewModelElement = null;
            }
        }

        #endregion

        /// <summary>
        /// Attaches the control view models by their tags; a tag that matches none of these
        /// leaves its control unbound.
        /// </summary>
        private void AttachControlViewModels()
        {
            foreach (FdtControl control in new FdtControl[] { fdtIpCntrlManager1, fdtIpCntrlManager2, fdtTxtCntrlLocation,
                fdtTxtCntrlContact, fdtTxtCntrlGet, fdtTxtCntrlSet, fdtTxtCntrlTrap, chkSNMPManager, chkEnableTrap })
            {
                control.SetApplicationView(this);
            }
            foreach (ControlViewModel control in ViewModelElement.Controls)
            {
                if (control.Tag == "TAG_IPAddressMgr1")
                    fdtIpCntrlManager1.AttachViewModelElement(control as IpAddressControlViewModel);
                else if (control.Tag == "TAG_IPAddressMgr2")
                    fdtIpCntrlManager2.AttachViewModelElement(control as IpAddressControlViewModel);
                else if (control.Tag == "TAG_SysLocation")
                    fdtTxtCntrlLocation.AttachViewModelElement(control as TextControlViewModel);
                else if (control.Tag == "TAG_SysContact")
                    fdtTxtCntrlContact.AttachViewModelElement(control as TextControlViewModel);
                else if (control.Tag == "TAG_SNMPGet")
                    fdtTxtCntrlGet.AttachViewModelElement(control as TextControlViewModel);
                else if (control.Tag == "TAG_SNMPSet")
                    fdtTxtCntrlSet.AttachViewModelElement(control as TextControlViewModel);
                else if (control.Tag == "TAG_SNMPTrap")
                    fdtTxtCntrlTrap.AttachViewModelElement(control as TextControlViewModel);
                else if (control.Tag == "TAG_SNMPManager")
                    chkSNMPManager.AttachViewModelElement(control as CustomCheckBoxViewModel);
                else if (control.Tag == "TAG_EnableTrap")
                    chkEnableTrap.AttachViewModelElement(control as CustomCheckBoxViewModel);
            }
        }
    }
}
