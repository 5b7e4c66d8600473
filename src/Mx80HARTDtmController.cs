using System;
using System.Linq;
using System.Text;
using Jigfdt.Fdt100;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration;
using Mx80HARTGatewayGUI.FdtActiveX;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using System.Xml;
using Mx80HARTGatewayGUI.Views.InstrValues;

namespace Mx80HARTGatewayGUI
{
   /// <summary>
   /// Controller that relays user edits, button clicks and view refreshes between the screens and
   /// the DTM through string item keys.
   /// </summary>
   class Mx80HARTDtmController : DtmController
   {
      #region Fields
      private const int UpdateReasonLoadLayout = 130;
      private const int UpdateReasonUpdateViewData = 100;
      private const string ItemKeySetValue = "SetValue::";
      private const string ItemKeyButtonClick = "ButtonClick::";
      public const string ITEMKEY_CONFIG_DATA = "ItemKeyConfigData";
      public const string ITEMKEY_CONFIG_DATA_SINGLE = "ItemKeyConfigDataSingle";
      public const string ITEMKEY_PROCESS_DATA = "ItemKeyProcessData";
      public const string ITEMKEY_DISCRETE_OWNER_DATA = "ItemKeyDiscreteOwner";
      public const string ITEMKEY_PARAMCONFIG = "ItemKeyParamConfig";
      public const string ITEMKEY_INSTRUMENTSTATUS = "ItemKeyInstrumentStatus";
      public const string ITEMKEY_MUX_STATUS = "ItemKeyMuxStatus";
      public const string ITEMKEY_DEFAULT = "ItemKeyDefault";
      public const string ITEMKEY_POLLINGINSTRUMENTSTATUS = "ItemKeyPollingInstrumentStatus";
      public const string ITEMKEY_PROCESS_DATA_SINGLE = "ItemKeyProcessDataSingle";
      public const string ITEMKEY_OFFLINE_DATA = "ItemKeyOfflineData";
      public const string ITEM_KEY_IS_UNITY = "IsRunningInsideUnity";
      public const string ITEMKEY_UI_CULTURE = "CurrentUICulture";
      public const string ITEM_KEY_UPLOAD_ADDRESS_TABLE = "Item_AddressTable";
      public const string ITEM_KEY_HOSTCOMM_STATUS = "HostCommunicationStatus";
      public const string ITEM_KEY_UPDATE_SECURITY_GRID = "Item_SecurityGrid";
      public const string ITEM_KEY_DATA_SET = "CompleteDataSet";
      public const string ITEM_KEY_HOSTCOMMSTATUS = "HostCommunicationStatus";
      public const string ITEM_KEY_IP_ADDR_CONFIG = "IPAddressConfiguration";
      public const string ITEMKEY_DEVICE_NAME = "ItemKeyDeviceName";
      #endregion
      /// <summary>
      /// Holds the most recently constructed controller; each new instance overwrites it, so
      /// GetRootController returns the last one built.
      /// </summary>
      private static Mx80HARTDtmController dtmController; 
      public Mx80HARTDtmController(IDtm dtm, DtmUiViewModel viewModel, ViewModelMapper viewModelMapper, TextResources textResources, string invokeId)
         : base(dtm, viewModel, viewModelMapper, textResources)
      {
         // InvokeId is passed to CloseRequest so the frame closes the window belonging to this
         // invocation.
         InvokeId = invokeId;
         dtmController = this;
      }
      public string InvokeId { get; private set; }
      #region Public Methods 

      /// <summary>
      /// Defining method to get the Root controller to cancel the DTM window.
      /// </summary>
      /// <returns></returns>
      internal static Mx80HARTDtmController GetRootController()
      {
         return dtmController;
      }
      /// <summary>
      /// To invoke specific primary button in DTM.
      /// Save the parameter or indicates the save has been triggered so 
      /// that the further approach can be back upon.
      /// </summary>
      public void ApplyChanges()
      {
         SetItemToDtm(ItemkeyApply, string.Empty);
         // Applies first, then reads the OnApply item so the view shows the data the DTM holds
         // after the apply.
         UpdateUi(new UpdateUiArgs( UpdateReasonUpdateViewData, this.GetItemFromDtm<string>( ItemkeyOnApply ) ));
      }


      /// <summary>
      /// Get the DTM current state data when ApplyChanges is invoked
      /// Before closing the DTM.
      /// </summary>
      /// <param name="xmlValBuffer">stream that contains the DTM current state data.</param>
      public void GetLastModification(out string xmlValBuffer)
      {

         xmlValBuffer = GetItemFromDtm<string>( ItemkeyLastModification );

      }
      /// <summary>
      /// Get the DTM current System Tag to the Unity.
      /// </summary>
      /// <param name="xmlSystemTag">xml string containing the current System Tag of DTM.</param>
      public void GetSystemTagFromDTM(out string xmlSystemTag)
      {
         xmlSystemTag = GetItemFromDtm<string>( ItemkeySystemTag );
      }
      /// <summary>
      /// Cancel the current Dtm window when special invokes the close is received.
      /// </summary>
      public void CancelChanges()
      {
         // Cancel is sent before the close request so the DTM discards edits before the window
         // goes away.
         SetItemToDtm(ItemkeyCancel, string.Empty);
         var dtmService = Dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;
         if (dtmService != null)
         {
            // A failing close request is logged, not rethrown, so cancelling never throws back
            // into the UI.
            try
            {
               dtmService.CloseRequest(InvokeId);
            }
            catch (Exception ex)
            {
               if (ViewModel != null && ViewModel.LogService != null)
               {
                  ViewModel.LogService.LogMessage(LogLevel.Error, "Mx80HARTDtmController.CancelChanges", ex.ToString());
               }
            }
         }
      }


      /// <summary>
      /// Saves the current DTM state and closes the DTM UI by raising the CloseRequested Event.
      /// </summary>
      public void OnOk()
      {

         // Apply is sent only while the Ok button is enabled; with it disabled the window closes
         // without saving.
         foreach (ActionAreaStandardButtonViewModel button in ViewModel.ActionArea.StandardButtons)
         {
            if (button.ButtonId == StandardActionButtonId.Ok && button.Enabled)
            {
               SetItemToDtm(ItemkeyApply, string.Empty);
            }
         }

         // The close request is skipped when the DTM does not expose the base services interface.
         var dtmService = Dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;
         if (dtmService != null)
         {
            try
            {
               dtmService.CloseRequest(InvokeId);
            }
            catch (Exception ex)
            {
               if (ViewModel != null && ViewModel.LogService != null)
               {
                  ViewModel.LogService.LogMessage(LogLevel.Error, "Mx80HARTDtmController.OnOk", ex.ToString());
               }
            }
         }
      }
      #endregion
      #region PrivateMethods
      /// <summary>
      /// Set the value of the Atrribute to the DTM corresponding to specific tag.
      /// </summary>
      /// <param name="parameterControlViewModel">Control corresponing to which attribute value is changed.</param>
      protected override void OnControlValueChanged(ParameterControlViewModel parameterControlViewModel)
      {
        // Writes the new value under "SetValue::<Tag>", then reads back under
        // "ItemKeyConfigDataSingle::<Tag>" to refresh the view.
        var key = string.Format("{0}{1}", ItemKeySetValue, parameterControlViewModel.Tag);
        SetItemToDtm(key, parameterControlViewModel.ConvertValueToString());
         StringBuilder readBackKey=new StringBuilder ();
         readBackKey.Append(ITEMKEY_CONFIG_DATA_SINGLE);
         readBackKey.Append("::");
         readBackKey.Append(parameterControlViewModel.Tag);
         // For these grid-style controls the value is XML naming one parameter; its name is
         // appended so the DTM returns just that parameter, e.g.
         // "ItemKeyConfigDataSingle::TAG_AddressTable::P1::Id5".
         if ( parameterControlViewModel.Tag.Equals("TAG_IOCNTRL") ||
              parameterControlViewModel.Tag.Equals("TAG_ParamConfig") ||
              parameterControlViewModel.Tag.Equals("TAG_AddressTable") ||
              parameterControlViewModel.Tag.Equals("TAG_EIPEOConfig") ||
              parameterControlViewModel.Tag.Equals("TAG_SecurityGrid") ||
              parameterControlViewModel.Tag.Equals("TAG_InstrumentStatus"))
         {
            string paramName = GetRequestedParameter(parameterControlViewModel.ConvertValueToString());
            if (!string.IsNullOrEmpty(paramName))
            {
               readBackKey.Append("::");
               readBackKey.Append(paramName);
            }
         }
         // Instrument status changes are written but not read back, so no view refresh follows
         // them.
         if(!parameterControlViewModel.Tag.Equals("TAG_InstrumentStatus"))
             UpdateUi(new UpdateUiArgs(UpdateReasonUpdateViewData, this.GetItemFromDtm<string>( readBackKey.ToString()) ));
      }
      /// <summary>
      /// Get the parameter name
      /// </summary>
      /// <param name="convertValueToString">xml containing the needed parameter</param>
      /// <returns>name of the parameter</returns>
      private string GetRequestedParameter(string convertValueToString)
      {
         // Throws XmlException if the value is not well-formed XML.
         XmlDocument myDoc = new XmlDocument();
         // No resolver, so external entities and DTDs in the value are not fetched.
         myDoc.XmlResolver = null;
         myDoc.LoadXml(convertValueToString);
         if (myDoc.DocumentElement != null)
         {
            XmlNodeList myNodeList = myDoc.DocumentElement.ChildNodes;
            // Returns a name only when the root has exactly one child element named Par; anything
            // else yields null.
            if (myNodeList.Count == 1)
            {
               string paramName = string.Empty;
               if (myNodeList[0].Name == "Par")
               {
                  // With a ParentID the result is "ParentID::Id", e.g. ParentID "P1" and Id "Id5"
                  // give "P1::Id5".
                  if (myNodeList[0].Attributes["ParentID"] != null)
                  {
                     paramName = myNodeList[0].Attributes["ParentID"].Value;
                     paramName+="::";
                     // The Id attribute is assumed present; without it this line throws
                     // NullReferenceException.
                     paramName  +=myNodeList[0].Attributes["Id"].Value;
                  }
                  else
                  {
                     paramName = myNodeList[0].Attributes["Id"].Value;
                  }
               }
               if (!string.IsNullOrEmpty(paramName))
               {
                  return paramName;
               }

            }
         }
         return null;
      }

      /// <summary>
      /// Notifies to DTM to perform checks and other special operations that are DTM specific 
      /// related to any user control like UploadButton or IOControl
      /// </summary>
      /// <param name="tag">tag which is used as a identification of the source of notificaiton</param>
      /// <param name="getTag">tag which is used to fetch any bufer that needs updation after notification</param>
      public void NotifyToDtm(string tag, string getTag)
      {
         // Nothing happens unless both keys are non-empty.
         if (!string.IsNullOrEmpty(tag) && !string.IsNullOrEmpty(getTag))
         {
            // The click is sent as "ButtonClick::<tag>" with an empty value; the view is then
            // refreshed from getTag.
            var key = string.Format("{0}{1}", ItemKeyButtonClick, tag);
            SetItemToDtm(key, string.Empty);   //Fire the Upload button
            UpdateUi(new UpdateUiArgs(UpdateReasonUpdateViewData, this.GetItemFromDtm<string>( getTag ) ));
         }
      }
      /// <summary>
      /// Same click notification as NotifyToDtm but without a view refresh; getTag is only checked
      /// for being non-empty.
      /// </summary>
      public void RequestToDtm(string tag, string getTag)
      {
         if (!string.IsNullOrEmpty(tag) && !string.IsNullOrEmpty(getTag))
         {
            var key = string.Format("{0}{1}", ItemKeyButtonClick, tag);
            SetItemToDtm(key, string.Empty);   //Fire the Upload button   
         }
      }
      public void UpdateAddressTableData()
      {
         UpdateViewData( this.GetItemFromDtm<string>( ITEM_KEY_UPLOAD_ADDRESS_TABLE ) );
      }
      /// <summary>
      /// updates the view respective to selected scenario
      /// </summary>
      /// <param name="args">parameter holding the reason and  details to be updated on view</param>
      /// <returns>status that reports whether the update  is successfull or not</returns>
      protected override bool OnUpdateUi(UpdateUiArgs args)
      {
         // Reasons the base controller handles stop here; reason DtmStatusChanged additionally
         // parses its string details as DTM status info.
         if (base.OnUpdateUi(args) == true)
         {
            if (args.Reason == Constants.UpdateReason.DtmStatusChanged)
            {
               XmlEntityDeserializer deserializer = new XmlEntityDeserializer();
               if (args.Details != null && args.Details is string)
               {
                  deserializer.ReadDtmStatusInfo(args.Details.ToString());
               }
            }
            return true;
         }

         // Details names which item key to re-read; the polling status key refreshes from the
         // instrument status item.
         if (args.Reason == UpdateReasonUpdateViewData)
         {
            // Equals is called on the key, so null Details, when the DTM had no data for the
            // item, match no key and fall through to the null check at the end.
            if (ITEM_KEY_UPLOAD_ADDRESS_TABLE.Equals(args.Details))
            {
               UpdateViewData( this.GetItemFromDtm<string>( ITEM_KEY_UPLOAD_ADDRESS_TABLE ) );
            }
            else if (ITEM_KEY_UPDATE_SECURITY_GRID.Equals(args.Details))
            {
               UpdateViewData(this.GetItemFromDtm<string>(ITEM_KEY_UPDATE_SECURITY_GRID));
            }
            else if (ITEMKEY_DISCRETE_OWNER_DATA.Equals(args.Details))
            {
               UpdateViewData(this.GetItemFromDtm<string>(ITEMKEY_DISCRETE_OWNER_DATA));
            }
            else if (ITEMKEY_POLLINGINSTRUMENTSTATUS.Equals(args.Details))
            {
               UpdateViewData(this.GetItemFromDtm<string>(ITEMKEY_INSTRUMENTSTATUS));
            }
            else if (ITEMKEY_MUX_STATUS.Equals(args.Details))
            {
               UpdateViewData(this.GetItemFromDtm<string>(ITEMKEY_MUX_STATUS));
            }
            else if (ITEM_KEY_HOSTCOMMSTATUS.Equals(args.Details))
            {
               UpdateViewData(this.GetItemFromDtm<string>(ITEM_KEY_HOSTCOMMSTATUS));
            }
            else if (ITEMKEY_DEVICE_NAME.Equals(args.Details))
            {
               UpdateViewData(this.GetItemFromDtm<string>( ITEMKEY_DEVICE_NAME ));
            }
            else if (ITEM_KEY_DATA_SET.Equals(args.Details))
            {
               UpdateViewData( this.GetItemFromDtm<string>( ITEM_KEY_DATA_SET ) );
            }
            else if (ItemKeyLayoutDesc.Equals(args.Details))
            {
               GetLayoutFromDtm();
            }
            else if (args.Details != null && args.Details is string )
            {
               UpdateViewData(args.Details.ToString());
            }
            return true;
         }
         // False tells the caller that this reason was not handled.
         return false;
      }

      /// <summary>
      /// Resotres the current view out of multiple view.
      /// </summary>
      /// <param name="currentViewId">Name of the current view.</param>
      private void RestoreView(string currentViewId)
      {
         bool found = false;
         foreach (ApplicationViewBaseViewModel viewModel in ViewModel.ApplicationArea.ApplicationViews)
         {
            if (viewModel.ApplicationViewId == currentViewId)
            {
               ViewModel.ApplicationArea.CurrentViewId = currentViewId;
               found = true;
               break;
            }
         }
         // if the current View-ID hasnt been found, activate the first node in the Tree:
         if (!found && ViewModel.Navigation.RootElements.Count > 0)
         {
            NavigationElementViewModel elementViewModel = ViewModel.Navigation.RootElements[0];
            if (elementViewModel != null)
            {
               elementViewModel.Activate();
            }
         }
      }
      /// <summary>
      /// To Get locale information from Dtm.
      /// </summary>
      /// <returns></returns>
      public string GetOfflineUICultureFromDtm()
      {
         var dtmService = Dtm as Interop.dtmMANAGERSatellite_01.IDTMBaseServices;
         // Returns null when the DTM lacks the base services interface, before any item is
         // requested.
         if (dtmService == null)
         {
            return null;
         }

         var cultureString = GetItemFromDtm<string>(ITEMKEY_UI_CULTURE);
         // A null result is logged as a warning and still returned.
         if (cultureString == null)
         {
            ViewModel.LogService.LogMessage(LogLevel.Warning, "Mx80HARTDtmController.GetOfflineUICultureFromDtm", "The DTM did not respond to a GetItem request with the key CurrentUICulture");
         }
         return cultureString;
      }

      /// <summary>
      /// Fetches the the string corresponding with the IsRunningInsideUnity item key.
      /// </summary>
      /// <returns></returns>
      public string GetIsUnity()
      {
         try {
            var isUnityVal = GetItemFromDtm<string>( ITEM_KEY_IS_UNITY );
            // Empty and null both come back as null, so callers check only for null.
            if (string.IsNullOrEmpty( isUnityVal ))
            {
               return null;
            }

            return isUnityVal;
         }
         catch (System.InvalidOperationException ex) {
            if (ViewModel != null) {
               ViewModel.LogService.LogMessage(LogLevel.Information, "Mx80HARTDtmController.GetIsUnity", ex.ToString());
            }
            throw;
         }
      }
      #endregion
   }
}
