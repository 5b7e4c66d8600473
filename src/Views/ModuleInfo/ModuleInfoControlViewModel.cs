/*
 * Application view model holding a module info string, a layout manager and a vertical divider
 * flag, each written through the inherited SetProperty with a change name.
 */
using System;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views.ModuleInfo
{
    public class ModuleInfoControlViewModel : ApplicationViewViewModel
    {
        public static class PropertyNames
        {
            public const string MODULE_INFO = "Module Overview";
        }

        string _moduleInfo;
        LayoutManager _layoutManager;
        bool _verticalDivider;

        public String ModuleInfo
        {
            get { return _moduleInfo; }
            set
            {
                // The change name passed here is the PropertyNames.MODULE_INFO text, not
                // "ModuleInfo", so listeners must compare against that constant.
                SetProperty(ref _moduleInfo, value, PropertyNames.MODULE_INFO);
            }
        }

        public LayoutManager LayoutManager
        {
            get
            {
                return _layoutManager;
            }

            set
            {
                SetProperty(ref _layoutManager, value, "LayoutManager");
            }
        }

        public bool VerticalDivider
        {
            get
            {
                return _verticalDivider;
            }
            set
            {
                SetProperty(ref _verticalDivider, value, "VerticalDivider");
            }
        }

    }
}
