using System;
using System.Collections.Generic;
using System.ComponentModel;

using Jigfdt.Fdt100;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.Exceptions;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using Mx80HARTGatewayGUI.FdtActiveX;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Interop.dtmMANAGERSatellite_01;

namespace Mx80HARTGatewayGUI.DtmIntegration
{
    /// <summary>
    /// Mediates between the DTM (through IDTMBaseServices GetItem and SetItem) and the UI view
    /// model. It builds the layout and view data from the XML the DTM returns, and passes user
    /// value changes on to subclasses.
    /// </summary>
    class DtmController
    {
        #region const. attributes
        /// <summary>
        /// Itemkey for the ApplyChanges Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemkeyApply = "ApplyChanges";
            
        /// <summary>
        /// Itemkey for the CancelChanges Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemkeyCancel = "CancelChanges";

        /// <summary>
        /// Itemkey for the CompleteDataSet Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemkeyDataSet = "CompleteDataSet";

        /// <summary>
        /// Itemkey for the OnApplyDataSet Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemkeyOnApply = "OnApplyDataSet";

        /// <summary>
        /// Itemkey for the LayoutDescription Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemKeyLayoutDesc = "LayoutDescription";

        /// <summary>
        /// Itemkey for the LastModification Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemkeyLastModification = "LastModification";

        /// <summary>
        /// Itemkey for the SystemTag Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemkeySystemTag = "SystemTag";

        /// <summary>
        /// Itemkey for the ControlParameterImplemented Method
        /// of the IdtInfo interface
        /// <remarks>Used to get the method on GetItem()</remarks>
        /// </summary>
        protected const string ItemControlParameterImplemented = "ControlParameterImplemented";

        /// <summary>
        /// Set only by GetLayoutFromDtm, when the DTM reports "true" for
        /// ControlParameterImplemented, compared without regard to case. Nothing here resets it to
        /// false.
        /// </summary>
        public bool IsControlParameterImplemented = false;


        #endregion
        #region attributes
        private readonly TextResources _textResources;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dtm">dtm object of the gui dtm, which uses this dtm controller</param>
        /// <param name="viewModel">view model controlled by this controller</param>
        public DtmController(IDtm dtm, DtmUiViewModel viewModel, ViewModelMapper viewModelMapper, TextResources textResources)
        {
            // The view model events are hooked last, after every field is assigned, so the
            // handlers never see a half-built controller.
            Dtm = dtm;
            _textResources = textResources;
            ViewModel = viewModel;
            ViewModelMapper = viewModelMapper;
            // Connect to events from the view model
            ViewModel.PropertyChanged += HandleViewModelPropertyChanged;
            ViewModel.PropertyChanging += HandleViewModelPropertyChanging;
        }

        #endregion
        /// <summary>
        /// the view model controlled by this dtm controller
        /// </summary>
        public DtmUiViewModel ViewModel { get; private set; }

        /// <summary>
        /// Gets the IDtm
        /// </summary>
        public Jigfdt.Fdt100.IDtm Dtm { get; private set; }

        /// <summary>
        /// mapper to convert the DtmUiViewModel to XML and back
        /// </summary>        
        protected ViewModelMapper ViewModelMapper { get; private set; }

        /// <summary>
        /// set by the controller, when it is setting viewdata in the dtmuiviewmodel
        /// <remarks>If this value is true, the controller has no need to refresh the viewdata</remarks>
        /// </summary>
        protected bool UpdatingFromDtm { get; set; }

        /// <summary>
        /// Updates the DTM status info from the DTM.
        /// </summary>
        public void UpdateDtmInfo()
        {
            // A DTM without base services leaves the status unchanged and the call ends quietly.
            IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
            if (dtmBaseServices == null)
            {
                return;
            }

            DtmInfo dtmInfo;
            try
            {
                string dtmInfoXmlString = dtmBaseServices.GetDTMInfo();
                XmlEntityDeserializer xmlEntityDeserializer = new XmlEntityDeserializer();
                dtmInfo = xmlEntityDeserializer.ReadDtmStatusInfo(dtmInfoXmlString);
            }
            catch (Exception exc)
            {
                // Read or parse failures are only logged, so the previous status stays in the view
                // model.
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(LogLevel.Error, "DtmController.UpdateDtmInfo", exc.ToString());
                }
                return;
            }

            ViewModelMapper.MapDtmStatusInfo(dtmInfo);            
        }

        /// <summary>
        /// Update layout from DTM
        /// </summary>
        public void InitializeLayoutFromDtm()
        {
           
            // The areas are replaced before the layout is loaded, so the layout and data mapping
            // always start from fresh areas.
            ViewModel.IdentificationArea = new IdentificationAreaViewModel();
            ViewModel.StatusArea = new StatusAreaViewModel
            {
                ConnectionState = ConnectionState.NotConnected,
                ConnectionStateText = _textResources.TranslateText((int)ConnectionState.NotConnected)
                //Dtm will be in NOT CONNECTED state, until there is established any type of connection.
            };
            ViewModel.ActionArea = new ActionAreaViewModel(); 
            // This can throw InvalidLayoutXmlException if the layout XML does not parse.
            GetLayoutFromDtm();
        }

        public virtual string TranslateText(int textId)
        {
            return _textResources.TranslateText(textId);
        }

        public virtual string TranslateText(string textId)
        {
            return _textResources.TranslateText(textId);
        }

        #region dtm to gui communication

        /// <summary>
        /// Update the layout (via viewmodel) based on DTM information
        /// </summary>
        /// <param name="args">Update Ui Arguments</param>
        public void UpdateUi(UpdateUiArgs args)
        {
            // The flag is cleared in finally, so user edits are not ignored forever when an update
            // throws.
            try
            {
                UpdatingFromDtm = true;
                OnUpdateUi(args);
            }
            finally
            {
                UpdatingFromDtm = false;
            }
        }


        /// <summary>
        /// Update the layout (via viewmodel) based on view data information
        /// </summary>
        /// <param name="viewDataXml">view data information as xml string
        /// <br/><remarks>string representing a viewDataInfo entity</remarks></param>
        public virtual void UpdateViewData(string viewDataXml)
        {
            var deserializer = new XmlEntityDeserializer();
            ViewDataInfo viewData;
            try
            {
                // Parse errors are logged and then rethrown as InvalidControlDataXmlException so
                // callers can catch one type.
                viewData = deserializer.ReadViewDataInfo(viewDataXml);
            }
            catch (System.InvalidOperationException exc)
            {
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(
                        LogLevel.Error,
                        "DtmController.UpdateViewData", exc.ToString());
                }
                throw new InvalidControlDataXmlException(exc);
            }

            // A document without control data is skipped rather than treated as an error.
            if (viewData == null || viewData.ControlData == null)
            {
                return;
            }

            // Control data is only mapped once an application area exists; before the layout is
            // built it is dropped.
            if (ViewModel.ApplicationArea != null)
            {
                // map all provided ControlData information from view data information to the view model    
                ViewModelMapper.MapControlData(viewData.ControlData);
            }            
        }
        #endregion
        #region helpers
        /// <summary>
        /// Helper to retrieve the item from DTM.
        /// </summary>
        /// <typeparam name="TExpectedResultType">Defines the expected resulttype. 
        /// If the result is not of this type, null is returned.</typeparam>
        /// <param name="itemKey">item key of the item to retrieve. Use the CItemKeysDefinition of the Dtm</param>
        /// <returns>the returned value in a form of the TExpectedResultType. NULL if the item was not found.</returns>
        protected TExpectedResultType GetItemFromDtm<TExpectedResultType>(string itemKey) where TExpectedResultType : class
        {
            // The untyped overload already returns null on any DTM error, so null covers both "no
            // answer" and "failed".
            object resultItem = GetItemFromDtm(itemKey);
            if (resultItem == null)
            {
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(
                        LogLevel.Debug,
                        "DtmController.GetItemFromDtm",
                        "The DTM did not respond to a GetItem request with the key " + itemKey);
                }
                return null;
            }

            // A type mismatch is only logged at debug level; the "as" cast below then returns
            // null.
            if (!typeof(TExpectedResultType).IsAssignableFrom(resultItem.GetType()))
            {
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    string message =
                        "The DTM responded to a GetItem request with the key " + itemKey +
                        " but the result has an unexpected data type.";

                    ViewModel.LogService.LogMessage(LogLevel.Debug, "DtmController.GetItemFromDtm", message);
                }
            }

            // try to convert output of GetItem method into the expected dataformat
            return resultItem as TExpectedResultType;
        }

        /// <summary>
        /// Get the (new) layout description from the DTM
        /// </summary>
        protected virtual void GetLayoutFromDtm()
        {
            try
            {
                // Set for the whole load, so control values written during mapping are not sent
                // back as user changes.
                UpdatingFromDtm = true;

                string layoutXml = this.GetItemFromDtm<string>(ItemKeyLayoutDesc);
                // An empty or missing layout ends the load early; the finally block still clears
                // the flag.
                if (string.IsNullOrEmpty(layoutXml))
                    return;
                object controlParameterImplemented = this.GetItemFromDtm(ItemControlParameterImplemented);
                // The reply may be any object, so it is compared by its lowercased text: "True"
                // and "TRUE" both count.
                if (controlParameterImplemented != null && controlParameterImplemented.ToString().ToLower() == "true")
                {
                    this.IsControlParameterImplemented = true;
                }

                XmlEntityDeserializer deserializer = new XmlEntityDeserializer();
                UiLayoutDescriptionInfo layoutInfo;
                try
                {
                    layoutInfo = deserializer.ReadUiLayoutDescriptionInfo(layoutXml);
                }
                catch (System.InvalidOperationException exc)
                {
                    if (ViewModel != null && ViewModel.LogService != null)
                    {
                        ViewModel.LogService.LogMessage(
                            LogLevel.Error,
                            "DtmController.GetLayoutFromDtm",
                            exc.ToString());
                    }
                    // Layout parse failures are rethrown as InvalidLayoutXmlException, while view
                    // data failures below are only logged.
                    throw new InvalidLayoutXmlException(exc);
                }


                if (layoutInfo.NavigationArea != null)
                {
                    // create navigation view model
                    ViewModelMapper.CreateNavigationViewModel(layoutInfo.NavigationArea);
                }
                if (layoutInfo.ApplicationArea != null)
                {
                    // create navigation application area view model
                    ViewModelMapper.CreateApplicationAreaViewModel(layoutInfo.ApplicationArea);
                }

                // View data is read after the areas are created, because UpdateViewData skips
                // mapping when there is no application area.
                GetAllViewDataFromDtm();
            }
            finally
            {
                UpdatingFromDtm = false;
            }
        }

        /// <summary>
        /// Update all ViewData from the DTM.
        /// <remarks>May be used when a big change on the gui is done. A example is a change of the selected field device
        /// and therefore the online gui
        /// </remarks>
        /// </summary>
        private void GetAllViewDataFromDtm()
        {
            // An empty or missing data set leaves the controls at their layout defaults.
            string viewDataXml = this.GetItemFromDtm<string>(ItemkeyDataSet);

            try
            {
                if (!string.IsNullOrEmpty(viewDataXml))
                    UpdateViewData(viewDataXml);
            }
            catch (InvalidControlDataXmlException exc)
            {
                // A bad data set is logged and swallowed so the layout still appears.
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(
                        LogLevel.Error,
                        "DtmController.GetAllViewDataFromDtm",
                        exc.ToString());
                }
            }
        }
        #endregion

        #region virtual member functions
        /// <summary>
        /// Called when the value of a control has changed and was not updated from the DTM.
        /// </summary>
        /// <param name="parameterControlViewModel">control view model instance (not an identifier!)</param>
        protected virtual void OnControlValueChanged(ParameterControlViewModel parameterControlViewModel)
        {
        }



        /// <summary>
        /// Called when a navigation element was activated in the view model.
        /// </summary>
        /// <param name="e">event arguments</param>
        protected virtual void OnNavigationElementActivated(NavigationElementActivatedEventArgs e)
        {
        }

        /// <summary>
        /// Called by the DTM controller to update the layout (via viewmodel) based on DTM information
        /// and if the UpdateUiArgs.Reason equals DTM MaintainView.
        /// </summary>
        /// <param name="args">Update Ui Arguments</param>
        protected virtual bool OnUpdateUi(UpdateUiArgs args)
        {
            // Only MaintainView is handled here; the return value tells overrides whether the
            // reason was consumed.
            if (args.Reason == (int)UpdateReasons.MaintainView)
            {
                XmlEntityDeserializer deserializer = new XmlEntityDeserializer();

                // Update the DTM status info from the XML string in the UpdateUiArgs details.
                if (args.Details != null && args.Details is string)
                {
                    // Parse errors here are not caught and propagate through UpdateUi to the
                    // caller.
                    DtmInfo dtmStatusInfo = deserializer.ReadDtmStatusInfo(args.Details.ToString());
                    this.ViewModelMapper.MapDtmStatusInfo(dtmStatusInfo);
                }
                return true;
            }

            return false;
        }



        #endregion

        #region private methods

        /// <summary>
        /// Helper to set an item into DTM.
        /// </summary>
        /// <param name="itemKey">item key of the item to set. Use the CItemKeysDefinition of the Dtm
        /// <remarks>itemKey is cast to string</remarks></param>
        /// <param name="value">value to store in the item.</param>
        protected void SetItemToDtm(string itemKey, object value)
        {
            // Both the key and the value are required; an empty key is reported with
            // ArgumentNullException.
            if (string.IsNullOrEmpty(itemKey))
            {
                throw new ArgumentNullException("itemKey");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
            if (dtmBaseServices == null)
            {
                return;
            }
            try
            {
                // SetItem failures are only logged at debug level; the caller gets no signal that
                // the write failed.
                dtmBaseServices.SetItem(itemKey, value);
            }
            catch (Exception exc)
            {
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(
                        LogLevel.Debug,
                        "DtmController.SetItemToDtm",
                        exc.ToString());
                }
            }
        }


        /// <summary>
        /// Connect or disconnect to the ValueChanged events of al controls
        /// </summary>
        /// <param name="connect">true if you want to connect otherwise false</param>
        private void ConnectToValueChangedEvents(bool connect)
        {
            // Requires ApplicationArea to be non-null; the changing handler checks this before
            // disconnecting.
            this.ConnectToValueChangedEvents(
                  ViewModel.ApplicationArea.ApplicationViews,
                  connect);
        }

        /// <summary>
        /// Recursive function to Connect or disconnect to the ValueChanged events of all controls
        /// </summary>
        /// <param name="applicationViews">enumerable of application views</param>
        /// <param name="connect">true if you want to connect event otherwise false</param>
        private void ConnectToValueChangedEvents(IEnumerable<ApplicationViewBaseViewModel> applicationViews, bool connect)
        {
            // Walks nested tabbed views recursively so controls at any depth get the same
            // subscription.
            foreach (ApplicationViewBaseViewModel applicationView in applicationViews)
            {
                if (applicationView is ApplicationViewViewModel)
                {
                    ApplicationViewViewModel applicationViewViewModel = (ApplicationViewViewModel)applicationView;
                    foreach (ControlViewModel controlViewModel in applicationViewViewModel.Controls)
                    {
                        // Connect and disconnect run as a pair around an ApplicationArea
                        // replacement; connecting twice without disconnecting would raise
                        // duplicate change notifications.
                        if (connect)
                        {
                            // For each ControlViewModel listen to its PropertyChanged events (if there exist some) to write event changes to the DTM
                            controlViewModel.PropertyChanged += HandleControlPropertyChanged;
                        }
                        else
                        {
                            // Stop listening to the PropertyChanged events of each ControlViewModel
                            controlViewModel.PropertyChanged -= HandleControlPropertyChanged;
                        }
                    }
                }
                else if (applicationView is TabbedApplicationViewViewModel)
                {
                    TabbedApplicationViewViewModel tabbedApplicationViewViewModel =
                        (TabbedApplicationViewViewModel)applicationView;
                    this.ConnectToValueChangedEvents(
                            tabbedApplicationViewViewModel.ApplicationViews,
                            connect);
                }
            }
        }
        
        /// <summary>
        /// Helper to retrieve the item from DTM.
        /// </summary>
        /// <param name="itemKey">item key of the item to retrieve. Use the CItemKeysDefinition of the Dtm</param>
        /// <returns>the returned value NULL if the item was not found or an exception occurs.</returns>
        private object GetItemFromDtm(string itemKey)
        {
            IDTMBaseServices dtmBaseServices = Dtm as IDTMBaseServices;
            if (dtmBaseServices == null)
            {
                return null;
            }
            try
            {
                // Any exception from the DTM is logged and turned into null.
                return dtmBaseServices.GetItem(itemKey);
            }
            catch (Exception exc)
            {
                if (ViewModel != null && ViewModel.LogService != null)
                {
                    ViewModel.LogService.LogMessage(
                        LogLevel.Debug,
                        "DtmController.GetItemFromDtm",
                        exc.ToString());
                }
            }
            return null;
        }
        #endregion

        #region private events methods
        /// <summary>
        /// Handler on PropertyChanged events for the <see cref="ParameterControlViewModel"/> in the ViewModel.
        /// <remarks>
        /// Value changes are ignored while the controller itself is updating the view model from the DTM.
        /// </remarks>
        /// </summary>
        /// <param name="sender">ParameterControlViewModel source</param>
        /// <param name="args">PropertyChanged event args</param>
        private void HandleControlPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // if the controller is the one who initiated the changes on the viewModel, we ignore
            // on propertychanged event. Example Preselection
            if (UpdatingFromDtm)
            {
                return;
            }            
            // visible for Parameters and Methods
            if (args.PropertyName == "Value" && sender is ParameterControlViewModel)
            {
                ParameterControlViewModel parameterControlViewModel = (ParameterControlViewModel)sender;
                   OnControlValueChanged(parameterControlViewModel);                            
            }
        }

        /// <summary>
        /// Handle the NavigationElementActivated event from the view model.
        /// </summary>
        /// <requires>the view model exists</requires>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleNavigationElementActivated(
            object sender, NavigationElementActivatedEventArgs e)
        {
            OnNavigationElementActivated(e);
        }

        /// <summary>
        /// Handles PropertyChanged events from the view model
        /// </summary>
        /// <param name="sender">Object that triggered the event</param>
        /// <param name="e">Event values</param>
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name is treated as a change to both areas.
            bool update_all = string.IsNullOrEmpty(e.PropertyName);
            if (update_all || (e.PropertyName == "ApplicationArea"))
            {
                // Connect to application area events
                ConnectToValueChangedEvents(true);
            }

            // Assumes Navigation is non-null whenever this event fires; the changing handler, by
            // contrast, checks first.
            if (update_all || (e.PropertyName == "Navigation"))
            {
                // Connect to navigation events
                ViewModel.Navigation.NavigationElementActivated
                    += HandleNavigationElementActivated;
            }
        }

        /// <summary>
        /// Handles PropertyChanging events from the view model
        /// </summary>
        /// <param name="sender">Object that triggered the event</param>
        /// <param name="e">Event values</param>
        private void HandleViewModelPropertyChanging(object sender, ViewModelElementPropertyChangingEventArgs e)
        {
            // This unhooks from the old area before it is replaced, pairing with the
            // resubscription in HandleViewModelPropertyChanged so handlers are not left on
            // discarded controls.
            bool update_all = string.IsNullOrEmpty(e.PropertyName);
            if (update_all || (e.PropertyName == "ApplicationArea"))
            {
                if (ViewModel.ApplicationArea != null)
                {
                    // Disconect from application area events
                    ConnectToValueChangedEvents(false);
                }
            }
            if (update_all || (e.PropertyName == "Navigation"))
            {
                if (ViewModel.Navigation != null)
                {
                    // Disconect from navigation events
                    ViewModel.Navigation.NavigationElementActivated
                        -= HandleNavigationElementActivated;
                }
            }
        }

        #endregion
    }
}
