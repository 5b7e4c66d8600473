using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;


namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// View model for a IOMappingGridEntry. Handles a single entry in the 
    /// special parameter grid of the DTMLongParameter.
    /// </summary>
    public class IOMappingGridEntryViewModel : TypedParameterControlViewModel<string>
    {
        #region Fields

        private string defaultValue = string.Empty;

        private ReadOnlyCollection<ChoiceViewModel> choices;

        private bool isEnum;

        private string paramDescription = string.Empty;

        private string parentID = string.Empty;

        private Type dataType = typeof(string);

        private bool revertRequested;

        private ParameterEntryType entryType;

        #endregion
        /// <summary>
        /// Some entries might be linked with the OPC items. Data item linked with this entry
        /// </summary>
        public string DataItemName { get; set; }

        /// <summary>
        /// Bool value linked with the check box type entries.
        /// </summary>
        public bool IOValue { get; set; }

        /// <summary>
        /// For the user defined part of the HART DTM
        /// </summary>
        public string UserDefinedLabel { get; set; }

        /// <summary>
        /// For the user defined part of the HART DTM. Currently we do not need to use this property 
        /// and as we don't have any plans to make the Units as editable in the future, hence 
        /// marking this property as Not used
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IOMappingGridEntryViewModel"/> class.
        /// </summary>
        public IOMappingGridEntryViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of this class with its view and entry <see cref="ParameterEntryType"/>
        /// </summary>
        /// <param name="gridEntryType">The grid entry type of this instance</param>
        public IOMappingGridEntryViewModel(ParameterEntryType gridEntryType)
        {
            this.entryType = gridEntryType;
        }

        /// <summary>
        /// Gets the choices for this control.
        /// </summary>
        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get
            {
                return choices;
            }
        }

        /// <summary>
        /// Gets or sets the grid entry type
        /// </summary>
        public ParameterEntryType EntryType
        {
            get
            {
                return this.entryType;
            }

            set
            {
                this.entryType = value;
            }
        }

        /// <summary>
        /// Gets or sets the internal default value
        /// </summary>
        public string DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// Gets or sets the request flag to revert to default display value
        /// </summary>
        public bool RevertRequested
        {
            get { return this.revertRequested; }
            set
            {
                SetProperty(ref revertRequested, value, "RevertRequested");
                // The flag is raised for a single change notification and then cleared, so every
                // later set with true notifies again.
                this.revertRequested = false;
            }
        }

        /// <summary>
        /// Gets the readonly default display value
        /// </summary>
        public string DefaultDisplayValue
        {
            get
            {
                return this.defaultValue;
            }
        }

        /// <summary>
        /// Gets the parameter description
        /// </summary>
        public string ParameterDescription
        {
            get { return this.paramDescription; }
            set { this.paramDescription = value; }
        }

        /// <summary>
        /// Defines wheter the value is from enum or not
        /// </summary>
        public bool IsEnum
        {
            get
            {
                return this.isEnum;
            }

            set
            {
                this.isEnum = value;
            }
        }

        /// <summary>
        /// used to identify the row to update value for echo column
        /// </summary>
        public string ParentID
        {
            get { return this.parentID; }
            set { this.parentID = value; }
        }

        /// <summary>
        /// Marks this entry as valid and passes its data on to the parent.
        /// </summary>
        /// <param name="value">The choice value to set</param>
        public override void ApplyValueFromString(string value)
        {
            // The incoming value is not stored; this only marks the entry valid and sends its
            // current data to the parent.
            Valid = true;
            NotifyParentAboutValidity(true);
        }

        /// <summary>
        /// Notifies parent about the Validity of grid entry
        /// </summary>
        /// <param name="valid">Status of validity</param>
        public void NotifyParentAboutValidity(bool valid)
        {
            // Only an IOMappingControlViewModel parent receives the exchange data; any other
            // parent is ignored.
            if (this.Parent is IOMappingControlViewModel)
            {
                var exchangedBuffer = this.CreateExchangeBuffer();
                // On a serialization failure the parent's value and validity stay as they were.
                if (!string.IsNullOrEmpty(exchangedBuffer))
                {
                    IOMappingControlViewModel parentViewModel = this.Parent as IOMappingControlViewModel;
                    parentViewModel.ApplyValueFromString(exchangedBuffer);
                    parentViewModel.Valid = valid;
                }
            }
        }

        /// <summary>
        /// Gets the choice name as string.
        /// </summary>
        /// <returns>The value of this instance as choice name</returns>
        public override string ConvertValueToString()
        {
            return Value;
        }

        /// <summary>
        /// Converts Data to a string structured by XmlSyntax and returns it.
        /// </summary>
        /// <returns>String with structured data or null at recognized error</returns>
        private string CreateExchangeBuffer()
        {
            try
            {
                using (var writer = new StringWriter())
                {
                    // Disposing the XmlWriter closes the open IOScanning element and flushes it,
                    // so the writer is read only after this block.
                    using (var xmlWriter = XmlWriter.Create(writer))
                    {
                        xmlWriter.WriteStartElement("IOScanning");
                        xmlWriter.WriteStartElement("Par");
                        xmlWriter.WriteAttributeString("Id", Tag);

                        // Flags are written as 1 or 0 with invariant culture so the parent reads
                        // them the same way everywhere.
                        xmlWriter.WriteAttributeString("IsChecked", (IOValue ? 1 : 0).ToString(CultureInfo.InvariantCulture));
                        xmlWriter.WriteAttributeString("UserDefinedLabel", UserDefinedLabel);
                        xmlWriter.WriteAttributeString("Modified", (Modified ? 1 : 0).ToString(CultureInfo.InvariantCulture));
                        xmlWriter.WriteEndElement();
                    }

                    return writer.ToString();
                }
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            return null;
        }
    }
}
