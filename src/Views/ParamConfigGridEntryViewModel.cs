/*
 * Holds one row of a parameter configuration grid: its configured value, read-only flag, label,
 * default and drop-down choices. Validate checks a typed value by which text the row's tag
 * contains, and keeps the parent ParamConfigControlViewModel's error count and Valid flag in step
 * with the result. ApplyValueFromString does not parse anything itself: it wraps this row's tag,
 * label and ConfigValue in a small XML buffer and passes that to the parent control.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Represents a view model for a  parameter style control.
    /// </summary>
    public class ParamConfigGridEntryViewModel : TypedParameterControlViewModel<string>
    {
        /// <summary>
        /// Set only by the two-argument constructor, so it stays null for rows made with the
        /// parameterless one.
        /// </summary>
        private readonly ReadOnlyCollection<ChoiceViewModel> _choices;  // this viewmodel holds choices, for associating dropdown texts with specific values
        private bool _isEnum;
        /// <summary>
        /// Starts empty rather than null, so DefaultValue and DefaultDisplayValue return an empty
        /// string until a default is assigned.
        /// </summary>
        private string _defaultValue = string.Empty;
        private bool _revertRequested;

        // The ID of the data item being present - not the controls tag.
        public string DataItemName { get; set; }

        private string _configValue;
        public string ConfigValue
        {
            get { return _configValue; }
            set
            {
                SetProperty(ref _configValue, value, "ConfigValue");
                _configValue = value;
            }

        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                SetProperty(ref _isReadOnly, value, "IsReadOnly");
                _isReadOnly = value;
            }
        }

        public String UserDefinedLabel { get; set; }

        /// <summary>
        /// Like _choices, this is set by the two-argument constructor, but the EntryType setter can
        /// change it later.
        /// </summary>
        private ParameterEntryType _entryType;
       
        public ParamConfigGridEntryViewModel()
        { 
        }

        /// <summary>
        /// Create Parameter Grid Parameter entry
        /// </summary>
        public ParamConfigGridEntryViewModel(ParameterEntryType gridEntryType, ReadOnlyCollection<ChoiceViewModel> choices)
        {           
            _entryType = gridEntryType;
            _choices = choices;
        }

        /// <summary>
        /// Gets the list of choices for predefined values and themselves.
        /// </summary>
        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get { return _choices; }
        }

        /// <summary>
        /// Returns the type of this entry - either read only or read/write (to display tooltips)
        /// </summary>
        public ParameterEntryType EntryType
        {
            get
            {
                return _entryType;
            }
            set
            {
                _entryType = value;
            }
        }

        /// <summary>
        /// Gets or sets the default value for this item
        /// </summary>
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }

            set
            {
                _defaultValue = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this item should be reverted with the formal "Revert in System" process
        /// </summary>
        public bool RevertRequested
        {
            get
            {
                return _revertRequested;
            }
            set
            {
                SetProperty(ref _revertRequested, value, "RevertRequested");
                _revertRequested = false;
            }
        }

        /// <summary>
        /// Gets the display value of the default
        /// </summary>
        public string DefaultDisplayValue
        {
            // Returns the stored default text unchanged, with no lookup in Choices.
            get
            {
                return _defaultValue;
            }
        }

        public bool IsEnum
        {
            get
            {
                return _isEnum;
            }

            set
            {
                _isEnum = value;
            }
        }

        /// <summary>
        /// The string argument is not used; the parent gets XML built from Tag, UserDefinedLabel
        /// and ConfigValue, so ConfigValue must hold the new value before this is called.
        /// </summary>
        public override void ApplyValueFromString(string value)
        {
            ParamConfigControlViewModel controlViewModel = Parent as ParamConfigControlViewModel;
            // When Parent is not a ParamConfigControlViewModel the call does nothing.
            if (Parent is ParamConfigControlViewModel)
            {
                string formValue = CreateExchangeBuffer();
                // A null buffer means the XML write failed and was traced, so nothing is
                // forwarded.
                if (!string.IsNullOrEmpty(formValue))
                {
                    controlViewModel.ApplyValueFromString(formValue);
                }
            }
        }
        /// <summary>
        /// Returns the base Value, not ConfigValue, so these two can differ.
        /// </summary>
        public override string ConvertValueToString()
        {
            return base.Value;
        }

        public bool Validate(String tag, string value)
        {
            bool isValid = false;
            int intValue;

			// Tags are matched by substring in this order, and the first match wins; a tag
			// containing both "_Enable" and "HoldTime" is checked only as an enable flag.
			if (tag.Contains("NoOfPreambles") == true)
			{
				// NumberStyles.None rejects signs and surrounding whitespace, so "7" passes but "
				// 7" or "+7" fails; range 5 to 20 inclusive.
				if ((int.TryParse(value, System.Globalization.NumberStyles.None, null, out intValue) == true)
					&& (intValue >= 5) && (intValue <= 20))
					isValid = true;
			}
			else if (tag.Contains("FallBackMode") == true)
			{
				// The default parse allows a sign and whitespace, so "-1" parses but fails the 0
				// to 2 range.
				if ((int.TryParse(value, out intValue) == true) && (intValue >= 0) && (intValue <= 2))
					isValid = true;
			}
			else if (tag.Contains("_Enable") == true)
			{
                // The exact tag G_CH_EnableAll accepts any value; other enable tags need 0 or 1.
                if (tag.Equals("G_CH_EnableAll") == true)
                    isValid = true;
                else if ((int.TryParse(value, out intValue) == true) && ((intValue == 0) || (intValue == 1)))
					isValid = true;
			}
            else if (tag.Contains("HoldTime") == true)
            {
                if ((int.TryParse(value, out intValue) == true) && ((intValue >= 0) && (intValue <= 65535)))
                    isValid = true;
            }
			else
				isValid = true;

            ParamConfigControlViewModel controlViewModel = Parent as ParamConfigControlViewModel;
            if(controlViewModel != null)
            {
                if (isValid == false)
                {
                    // The State check keeps a row that is already OutOfRule from being counted
                    // twice when it gets another invalid value.
                    if (State != ParameterState.OutOfRule)
                    {
                        controlViewModel.ErrorCounter += 1;
                        controlViewModel.Valid = false;
                    }
                }
                else if (State == ParameterState.OutOfRule)
                {
                    // Only a row leaving the OutOfRule state lowers the count; Valid turns true
                    // again once no rows are counted.
                    controlViewModel.ErrorCounter -= 1;
                    if (controlViewModel.ErrorCounter == 0)
                        controlViewModel.Valid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Build xml to call the DTM for parameter edit
        /// </summary>
        /// <returns>the xml string</returns>
        private string CreateExchangeBuffer()
        {

            try
            {
                string strReturnval;

                // Produces text such as <ParamConfig><Par Id="..." UserDefLbl="..."
                // ConfigValue="..." /></ParamConfig>, preceded by the XML declaration that
                // XmlWriter writes by default.
                using (StringWriter textWriter = new StringWriter())
                {
                    using (XmlWriter writer = XmlWriter.Create(textWriter))
                    {
                        writer.WriteStartElement("ParamConfig");
                        writer.WriteStartElement("Par");
                        writer.WriteAttributeString("Id", this.Tag);
                        writer.WriteAttributeString("UserDefLbl",this.UserDefinedLabel);
						writer.WriteAttributeString("ConfigValue", this.ConfigValue);
                        // The outer ParamConfig element is left open; disposing the XmlWriter
                        // closes it and flushes to the StringWriter.
                        writer.WriteEndElement();
                    }
                    // Read only after the inner using ends, because text still held by the
                    // XmlWriter reaches the StringWriter only when it is flushed on dispose.
                    strReturnval = textWriter.ToString();
                }
                return strReturnval;
            }
            catch (Exception exception)
            {
                // A write failure is only traced, and the method returns null.
                Trace.WriteLine(exception.Message);
            }
            return null;
        }
    }    
}
