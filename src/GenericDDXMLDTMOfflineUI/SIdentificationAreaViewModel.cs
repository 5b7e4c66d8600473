namespace GenericDDXMLDTMOfflineUI
{
    using MmSoftware.DtmManager.DtmUi.ViewModel;

    /// <summary>
    /// Represents application view view model of the identification area.
    /// </summary>
    public class SIdentificationAreaViewModel : IdentificationAreaViewModel
    {
        #region Properties and Fields

        private string deviceImage;

        /// <summary>
        /// Gets or sets DeviceImage
        /// </summary>
        public string DeviceImage
        {
            get
            {
                return deviceImage;
            }

            set
            {
                this.SetProperty(ref deviceImage, value, PropertyNames.DeviceImage);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the SIdentificationAreaViewModel class
        /// </summary>
        public SIdentificationAreaViewModel()
        {

        }

        /// <summary>
        /// Nested class containing only public constants representing PropertyName
        /// strings.
        /// </summary>
        public static new class PropertyNames
        {
            /// <summary>
            /// Name of the DeviceImage property.
            /// </summary>
            public const string DeviceImage = "DeviceImage";
        }
    }
}
