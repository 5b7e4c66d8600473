/*
 * Builds and updates a DTM user interface view model from deserialized XML layout and data
 * entities. Two lookups are created on first access; one pairs XML layout types with application
 * view mappers, the other pairs control view model types with control mappers.
 * CreateApplicationAreaViewModel chooses a mapper for each view info by its runtime type.
 * MapControlData finds controls by tag and chooses a mapper for each control by its view model
 * type. Navigation entries become a tree of elements by recursion, and status information becomes
 * status-area states and localized text through the text resources; subclasses add mappers by
 * overriding the two registration methods.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
	/// <summary>
	/// Fills a DTM's ViewModel with information from XML entities.
	/// </summary>
	internal class ViewModelMapper
	{
		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewModelMapper" /> class.
		/// </summary>
		/// <param name="viewModel">The DTM's view model.</param>
		/// <param name="textResources">Resources used to fill the view model's text data.</param>
		public ViewModelMapper ( DtmUiViewModel viewModel, TextResources textResources )
		{
			// Neither argument is checked here; a null view model only fails later, when a public
			// method dereferences ViewModel.
			TextResources = textResources;
			ViewModel     = viewModel;
		}
		#endregion


		#region Public Properties
		/// <summary>
		/// Gets the mapper for view model control objects.
		/// </summary>
		/// <value>
		/// The mapper for view model control objects.
		/// </value>
		public ControlMappersLookup ControlMappers
		{
			get
			{
				// The lookup and its registrations are built on the first read of this property,
				// so an override of RegisterControlMappers runs then and not in the constructor.
				if (_controlMappers == null)
				{
					// The field is assigned before registering because RegisterControlMappers
					// reads this property again; assigning it afterwards would make each read see
					// null and recurse without end.
					_controlMappers = new ControlMappersLookup();
					RegisterControlMappers();
				}

				return _controlMappers;
			}
		}


		/// <summary>
		/// Gets the mapper for view model's application area object.
		/// </summary>
		/// <value>
		/// The mapper for view model's application area object.
		/// </value>
		public ApplicationViewMappersLookup ApplicationViewMappers
		{
			get
			{
				// Built on first read, like ControlMappers; the field is set before registration
				// for the same reason.
				if (_applicationViewMappers == null)
				{
					_applicationViewMappers = new ApplicationViewMappersLookup();
					RegisterApplicationViewMappers();
				}

				return _applicationViewMappers;
			}
		}
		#endregion


		#region Protected Properties
		/// <summary>
		/// Gets the view model's text resources object.
		/// </summary>
		/// <value>
		/// The view model's text resources object.
		/// </value>
		protected TextResources TextResources { get; private set; }


		/// <summary>
		/// Gets the view model.
		/// </summary>
		/// <value>
		/// The view model.
		/// </value>
		protected DtmUiViewModel ViewModel { get; private set; }
		#endregion


		#region Public Methods
		/// <summary>
		/// Creates the DTM view model's application area.
		/// </summary>
		/// <param name="applicationAreaInfo">the application area information.</param>
		public void CreateApplicationAreaViewModel ( ApplicationAreaInfo applicationAreaInfo )
		{
			if (applicationAreaInfo == null)
				throw new ArgumentNullException("applicationAreaInfo");

			// create the application view models
			ApplicationViewBaseViewModel viewModel;
			var viewModelList = new System.Collections.Generic.List<ApplicationViewBaseViewModel>();
			// The resulting list keeps the order of ApplicationViews, minus any view with no
			// mapper. For example, three views with mappers for only the first and third give a
			// two-element list.
			foreach (var viewInfo in applicationAreaInfo.ApplicationViews)
			{
				// The key is the runtime type from GetType, so the lookup decides which mapper
				// serves this concrete info object.
				var applicationViewMapper = ApplicationViewMappers.GetByLayoutType(viewInfo.GetType());
				if (applicationViewMapper == null)
					continue;

				// The mapper gets the whole area info as well as its own view info.
				viewModel = applicationViewMapper.CreateViewModel(viewInfo, applicationAreaInfo);

				viewModelList.Add(viewModel);
			}

			// create the application area
			var appAreaViewModel = new ApplicationAreaViewModel();

			appAreaViewModel.EnableIconTooltip = applicationAreaInfo.EnableIconTooltip;
			appAreaViewModel.SetApplicationViews(viewModelList);

			// This replaces any earlier application area, so later MapControlData calls find
			// controls only in the views created here.
			ViewModel.ApplicationArea = appAreaViewModel;
		}


		/// <summary>
		/// Creates the DTM view model's navigation area.
		/// </summary>
		/// <param name="navigationAreaInfo">the navigation area information.</param>
		public void CreateNavigationViewModel ( NavigationAreaInfo navigationAreaInfo )
		{
			if (navigationAreaInfo == null)
				throw new ArgumentNullException("navigationAreaInfo");

			var navViewModel = new NavigationViewModel();
			// This is null when the area has no entries, and that null is passed straight to
			// SetRootElements.
			var rootItems = MapNavigationElements(navigationAreaInfo);

			navViewModel.SetRootElements(rootItems);

			ViewModel.Navigation = navViewModel;
		}


		/// <summary>
		/// Updates the DTM view model with control data.
		/// </summary>
		/// <param name="controlDataInfos">The control data information.</param>
		public void MapControlData ( ControlDataInfo[] controlDataInfos )
		{
			if (controlDataInfos == null)
				throw new ArgumentNullException("controlDataInfos");
			
			// This method needs CreateApplicationAreaViewModel to have run first; with no
			// application area, the FindControlsByTag call below dereferences null.
			var appAreaViewModel = ViewModel.ApplicationArea;

			ControlViewModel[] controlViewModels;
			IViewModelControlMapper controlMapper;
			foreach (var controlDataInfo in controlDataInfos)
			{
				// One data info can update several controls that share its tag. A null result
				// means no control carries the tag, and an empty array just runs the inner loop
				// zero times.
				controlViewModels  = appAreaViewModel.FindControlsByTag(controlDataInfo.Tag);
				if (controlViewModels == null)
					continue;

				foreach (var controlViewModel in controlViewModels)
				{
					// The mapper is chosen by the control view model's runtime type, not by the
					// data info, so a control type with no registered mapper is left unchanged.
					controlMapper = ControlMappers.GetByViewModelType(controlViewModel.GetType());
					if (controlMapper == null)
						continue;

					controlMapper.MapControlData(controlDataInfo, controlViewModel);
				}// for each tag
			}// for each control data info
		}


		/// <summary>
		/// Information used to update the DTM's status information in the view model.
		/// </summary>
		/// <param name="dtmInfo">The DTM's status information.</param>
		public void MapDtmStatusInfo(DtmInfo dtmInfo)
		{
			// dtmInfo itself is not checked for null. Each section below applies only when its
			// field is specified or non-empty, so a partial DtmInfo updates just those parts and
			// leaves the rest of the status as it was.
			if (dtmInfo.IsCommunicatingSpecified)
			{
				ViewModel.StatusArea.CommunicationInProgress     = dtmInfo.IsCommunicating;
				// The communicating text is cleared when communication stops, so stale text does
				// not remain.
				ViewModel.StatusArea.CommunicationInProgressText = dtmInfo.IsCommunicating ? TextResources.TranslateText(TextResourceIds.CommunicatingText) : string.Empty;
			}

			if (!string.IsNullOrEmpty(dtmInfo.State))
			{
				// The parse ignores case, so "online" gives Online. A name that is not a DtmState
				// member makes Enum.Parse throw, and this section does not catch it.
				Constants.DtmState state = (Constants.DtmState)Enum.Parse(typeof(Constants.DtmState), dtmInfo.State, true);
				switch (state)
				{
					case Constants.DtmState.Online:
						ViewModel.StatusArea.ConnectionState     = ConnectionState.Online;
						ViewModel.StatusArea.ConnectionStateText = TextResources.TranslateText(TextResourceIds.OnlineText);
						break;
					case Constants.DtmState.GoingOnline:
						ViewModel.StatusArea.ConnectionState     = ConnectionState.GoingOnline;
						ViewModel.StatusArea.ConnectionStateText = TextResources.TranslateText(TextResourceIds.GoingOnlineText);
						break;
					// The Aborted state is shown as the Aborting connection state.
					case Constants.DtmState.Aborted:
						ViewModel.StatusArea.ConnectionState     = ConnectionState.Aborting;
						ViewModel.StatusArea.ConnectionStateText = TextResources.TranslateText(TextResourceIds.AbortingText);
						break;
					case Constants.DtmState.GoingOffline:
						ViewModel.StatusArea.ConnectionState     = ConnectionState.GoingOffline;
						ViewModel.StatusArea.ConnectionStateText = TextResources.TranslateText(TextResourceIds.GoingOfflineText);
						break;
					// Any other parsed state, including Offline itself, is shown as offline.
					default:
						ViewModel.StatusArea.ConnectionState     = ConnectionState.Offline;
						ViewModel.StatusArea.ConnectionStateText = TextResources.TranslateText(TextResourceIds.OfflineText);
						break;
				}// switch State
			}

			if (!string.IsNullOrEmpty(dtmInfo.DataSetState))
			{
				// The parse ignores case, as above, and an unknown name throws here too.
				Constants.DataSetState dataSetState = (Constants.DataSetState)Enum.Parse(typeof(Constants.DataSetState), dtmInfo.DataSetState, true);
				switch (dataSetState)
				{
					case Constants.DataSetState.ValidModified:
						ViewModel.StatusArea.InstanceDataSetState     = InstanceDataSetState.ValidModified;
						ViewModel.StatusArea.InstanceDataSetStateText = TextResources.TranslateText(TextResourceIds.InstanceStateValidModified);
						break;
					case Constants.DataSetState.InvalidModified:
						ViewModel.StatusArea.InstanceDataSetState     = InstanceDataSetState.InvalidModified;
						ViewModel.StatusArea.InstanceDataSetStateText = TextResources.TranslateText(TextResourceIds.InstanceStateInvalidModified);
						break;
					// For Default, and for any other value, the state is reset but the earlier
					// text is kept.
					case Constants.DataSetState.Default:
						// intentional fall through
					default:
						ViewModel.StatusArea.InstanceDataSetState     = InstanceDataSetState.Default;
						// do not set the text
						break;
				}
			}

			if (!string.IsNullOrEmpty(dtmInfo.UserLevel))
			{
				// This section checks StatusArea for null; the sections above assume it is set.
				if (ViewModel.StatusArea != null)
				{
					try
					{
						// A level name that is not a UserRole member makes Enum.Parse throw, and
						// the catch below shows the raw level text instead. A role with no case
						// here leaves UserInfo unchanged.
						Constants.UserRole userrole = (Constants.UserRole)Enum.Parse(typeof(Constants.UserRole), dtmInfo.UserLevel, true);
						switch (userrole)
						{
							case Constants.UserRole.Administrator:
								ViewModel.StatusArea.UserInfo = TextResources.TranslateText(TextResourceIds.UserRoleAdministrator);
								break;
							case Constants.UserRole.Maintenance:
								ViewModel.StatusArea.UserInfo = TextResources.TranslateText(TextResourceIds.UserRoleMaintenance);
								break;
							case Constants.UserRole.Observer:
								ViewModel.StatusArea.UserInfo = TextResources.TranslateText(TextResourceIds.UserRoleObserver);
								break;
							case Constants.UserRole.OEMService:
								ViewModel.StatusArea.UserInfo = TextResources.TranslateText(TextResourceIds.UserRoleOEMService);
								break;
							case Constants.UserRole.Operator:
								ViewModel.StatusArea.UserInfo = TextResources.TranslateText(TextResourceIds.UserRoleOperator);
								break;
							case Constants.UserRole.PlanningEngineer:
								ViewModel.StatusArea.UserInfo = TextResources.TranslateText(TextResourceIds.UserRolePlanningEngineer);
								break;
						}
					}
					catch (Exception)
					{
						ViewModel.StatusArea.UserInfo = dtmInfo.UserLevel;
					}
				}
			}

			if (dtmInfo.IsPrivateDialogEnabledSpecified)
				ViewModel.PrivateDialogEnabled = dtmInfo.IsPrivateDialogEnabled;

			// Identification is filled only when a name is supplied and the area exists. The
			// device type is a fixed string, and DtmSpecificLine shows the four-part version of
			// the assembly running this code.
			if (!string.IsNullOrEmpty(dtmInfo.DtmName))
			{
				if (ViewModel.IdentificationArea != null)
				{
					ViewModel.IdentificationArea.DeviceName = dtmInfo.DtmName;
					ViewModel.IdentificationArea.DeviceType = "Mx80HARTGateway";
					ViewModel.IdentificationArea.DtmSpecificLine = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
				}
			}
		}
		#endregion


		#region Protected Methods
		/// <summary>
		/// Registers the DTM's custom view model control mappers.
		/// </summary>
		protected virtual void RegisterControlMappers ()
		{
			// Each registration pairs an XML layout type, the data entity type and a control view
			// model type; MapControlData looks up mappers by that view model type.
			ControlMappers.AddControlMapper<FdtTextControlInfo          , ControlDataInfo, TextControlViewModel>          ( new TextControlDataMapper()          );
			ControlMappers.AddControlMapper<FdtComboBoxControlInfo      , ControlDataInfo, ComboBoxControlViewModel>      ( new ComboBoxControlDataMapper()      );
			ControlMappers.AddControlMapper<FdtStaticTextControlInfo    , ControlDataInfo, StaticTextControlViewModel>    ( new StaticTextControlDataMapper()    );
			ControlMappers.AddControlMapper<FdtCaptionControlInfo       , ControlDataInfo, CaptionControlViewModel>       ( new CaptionControlDataMapper()       );
			ControlMappers.AddControlMapper<FdtImageControlInfo         , ControlDataInfo, ImageControlViewModel>         ( new ImageControlDataMapper()         );
			ControlMappers.AddControlMapper<FdtBitEnumeratedControlInfo , ControlDataInfo, BitEnumeratedControlViewModel> ( new BitEnumeratedControlDataMapper() );
			ControlMappers.AddControlMapper<FdtOptionControlInfo        , ControlDataInfo, OptionControlViewModel>        ( new OptionControlDataMapper()        );
			ControlMappers.AddControlMapper<FdtPackedAsciiControlInfo   , ControlDataInfo, PackedAsciiControlViewModel>   ( new PackedAsciiControlDataMapper()   );
			ControlMappers.AddControlMapper<FdtButtonControlInfo        , ControlDataInfo, ButtonControlViewModel>        ( new ButtonControlDataMapper()        );
			ControlMappers.AddControlMapper<FdtIpAddressControlInfo     , ControlDataInfo, IpAddressControlViewModel>     ( new IpAddressControlDataMapper()     );
		}


		/// <summary>
		/// Registers the DTM's custom view model application view mappers.
		/// </summary>
		protected virtual void RegisterApplicationViewMappers ()
		{
			// Each view mapper receives this mapper instance, so subclasses that pass this give
			// their own views access to members such as a derived TranslateText.
			ApplicationViewMappers.AddApplicationViewMapper<GenericViewInfo, GenericApplicationViewViewModel        > ( new GenericApplicationViewMapper( this ) );
			ApplicationViewMappers.AddApplicationViewMapper<TabbedViewInfo , GenericTabbedApplicationViewViewModel > ( new TabbedApplicationViewMapper( this ) );
		}
		#endregion
		

		#region Private Methods
		/// <summary>
		/// Copies label and view id, then recurses once per nesting level. For a root with two
		/// children that each have one child, the result is three levels with four elements. When
		/// Entries is null, no child items are set; an empty array sets an empty child list.
		/// </summary>
		private static void MapNavigationElement( NavigationElementViewModel viewModelElement, EntryInfo xmlElement )
		{
			viewModelElement.Label             = xmlElement.Label;
			viewModelElement.ApplicationViewId = xmlElement.AssignedApplicationViewId;

			if (xmlElement.Entries != null)
			{
				var children = new System.Collections.Generic.List<NavigationElementViewModel>();
				NavigationElementViewModel child;

				foreach (var element in xmlElement.Entries)
				{
					child = new NavigationElementViewModel();
					MapNavigationElement(child, element);
					children.Add(child);
				}

				viewModelElement.SetChildItems(children);
			}
		}


		private NavigationElementViewModel[] MapNavigationElements ( NavigationAreaInfo navigationAreaInfo )
		{
			var elements = new System.Collections.Generic.List<NavigationElementViewModel>();

			if (navigationAreaInfo.Entries != null && navigationAreaInfo.Entries.Length > 0)
			{
				NavigationElementViewModel viewModelRootElement;

				foreach (var xmlRootElement in navigationAreaInfo.Entries)
				{
					viewModelRootElement = new NavigationElementViewModel();

					MapNavigationElement(viewModelRootElement, xmlRootElement);
					elements.Add(viewModelRootElement);
				}
			}

			// This returns null rather than an empty array when there are no root entries.
			return elements.Count > 0 ? elements.ToArray() : null;
		}
		#endregion


		#region Private Fields
		private ControlMappersLookup _controlMappers;
		private ApplicationViewMappersLookup _applicationViewMappers;
		#endregion
	}
}
