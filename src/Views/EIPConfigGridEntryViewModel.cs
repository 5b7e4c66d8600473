/*
 * One entry of the EIPConfig parameter grid. It holds a parameter's name, description, value,
 * unit, cell type, choices and default, and reports edits to its parent EIPConfigControlViewModel.
 * ApplyValueFromString stores the value, marks the entry modified and forwards a one-element
 * EIPConfig XML buffer with Tag, ParamValue and the modified flag. Validate checks a value against
 * its tag's rule and keeps the parent's ErrorCounter and Valid flag in step, using the entry's
 * current State to tell whether it is already counted as invalid.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.Helpers;


namespace Mx80HARTGatewayGUI.Views
{
	public class EIPConfigGridEntryViewModel : TypedParameterControlViewModel<string>
	{
		private readonly ReadOnlyCollection<ChoiceViewModel> _choices;
		private bool _isEnum;
		private bool _revertRequested;
		private bool _isReadOnly;
		private ParameterEntryType _entryType;

		internal static class PropertyNames
		{
			public const string ParamValue = "ParamValue";
		}

		public string ParamName
		{
			get;
			set;
		}

		public string ParameterDescription
		{
			get;
			set;
		}

		public DataGridCellType CellType
		{
			get;
			set;
		}

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set
			{
				this.SetProperty(ref _isReadOnly, value, "IsReadOnly");
				_isReadOnly = value;
			}
		}

        private string _defaultValue = string.Empty;

		/// <summary>
		/// Gets or sets the parameter value.
		/// </summary>
		private string paramValue;

		public EIPConfigGridEntryViewModel()
		{
		}

		/// <summary>
		/// Entry type and choices are fixed here. The parameterless constructor leaves Choices
		/// null.
		/// </summary>
		public EIPConfigGridEntryViewModel(ParameterEntryType gridEntryType, ReadOnlyCollection<ChoiceViewModel> choices)
		{
			_entryType = gridEntryType;
			_choices = choices;
		}

		public ReadOnlyCollection<ChoiceViewModel> Choices
		{
			get
			{
				return _choices;
			}
		}

		public ParameterEntryType EntryType
		{
			get { return _entryType; }
			set { _entryType = value; }
		}

		public string DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = value; }
		}

		public bool RevertRequested
		{
			get { return _revertRequested; }
			set
			{
				// After SetProperty handles the value, the field is forced back to false, so the
				// getter reads false once the setter returns. Setting true acts as a one-shot
				// request rather than a lasting state.
				this.SetProperty(ref _revertRequested, value, "RevertRequested");
				_revertRequested = false;
			}
		}

		public string DefaultDisplayValue
		{
			get
			{
				return _defaultValue;
			}
		}

		public string PossibleValues
		{
			get;
			set;
		}

		public string ParamUnit
		{
			get;
			set;
		}

		public bool IsEnum
		{
			get { return _isEnum; }
			set { _isEnum = value; }
		}

		/// <summary>
		/// The new value goes to the parent EIPConfigControlViewModel as a one-parameter XML
		/// buffer, marked modified. If the buffer cannot be built, the parent is not touched.
		/// </summary>
		public override void ApplyValueFromString(string value)
		{
			// The buffer built below takes its value from ParamValue, not from this argument, so
			// ParamValue must already hold the edited value.
			base.Value = value;
			
			// Without this parent only Value changes, and Modified is left as it was.
			if (this.Parent is EIPConfigControlViewModel)
			{
				EIPConfigControlViewModel parentViewModel = this.Parent as EIPConfigControlViewModel;
				// Set before building the buffer so its Modified attribute is written as "1".
				this.Modified = true;
				string exchangeBuffer = CreateExchangeBuffer();
				if (!string.IsNullOrEmpty(exchangeBuffer))
				{
					// Valid is set true before forwarding, whatever the parent's ErrorCounter
					// holds.
					parentViewModel.Valid = true;
					parentViewModel.ApplyValueFromString(exchangeBuffer);
				}
			}
		}

		public override string ConvertValueToString()
		{
			return base.Value;
		}

		/// <summary>
		/// Creates the buffer that contains all information about the selected device that shall be transferred
		/// to the device configuration.
		/// </summary>
		private string CreateExchangeBuffer()
		{
			try
			{
				using (var stringWriter = new StringWriter())
				{
					// For Tag "G_RPI" and ParamValue "100" the result is an XML declaration
					// followed by an EIPConfig element holding Par Id="G_RPI" Value="100"
					// Modified="1". Disposing the writer closes the still-open EIPConfig element
					// and flushes everything into the StringWriter before ToString reads it.
					using (var xmlWriter = XmlWriter.Create(stringWriter))
					{
						// Write initial information
						xmlWriter.WriteStartElement("EIPConfig");

						xmlWriter.WriteStartElement("Par");
						xmlWriter.WriteAttributeString("Id", this.Tag);
						xmlWriter.WriteAttributeString("Value", this.ParamValue);
						xmlWriter.WriteAttributeString("Modified", (Modified ? 1 : 0).ToString(CultureInfo.InvariantCulture));
						xmlWriter.WriteEndElement();

					}
					return stringWriter.ToString();
				}
			}
			catch (Exception e)
			{
				// Any writer error is only traced, and null is returned to the caller.
				Trace.WriteLine(e.Message);
			}
			return null;
		}

		public bool Validate(string tag, string value)
		{
			bool isValid = false;

			// Only G_RPI has a rule: an integer from 20 to 1000 inclusive. "1000" passes, while
			// "19" or "abc" fails. Every other tag is accepted.
			if(tag.Equals("G_RPI"))
			{   
                int i = 0;                
				if (int.TryParse(value, out i) && (i >= 20 && i <= 1000))
				{
					isValid = true;
				}
			}
			else{
				isValid = true;
			}

			if (isValid == false)
			{
				EIPConfigControlViewModel parentViewModel = this.Parent as EIPConfigControlViewModel;

				// The counter rises only when the entry is not already in the invalid state, so a
				// value that stays invalid is not counted twice.
				if (parentViewModel != null && State != ParameterState.ParameterStateInvalid)
				{
					parentViewModel.Valid = false;
					parentViewModel.ErrorCounter++;
				}
			}
			else
			{
				EIPConfigControlViewModel parentViewModel = this.Parent as EIPConfigControlViewModel;

				// The counter falls only when an invalid entry becomes valid. The parent's Valid
				// flag comes back only when no invalid entries remain. Validate reads State but
				// never sets it.
				if (parentViewModel != null && State == ParameterState.ParameterStateInvalid)
				{
					parentViewModel.ErrorCounter--;
					if (parentViewModel.ErrorCounter == 0)
					{
						parentViewModel.Valid = true;
					}
				}
			}

			return isValid;
		}

		/// <summary>
		/// Gets or sets the parameter value for the grid entry.
		/// </summary>
		/// <value>The parameter value.</value>
		public string ParamValue
		{
			get { return this.paramValue; }
			set { this.SetProperty(ref this.paramValue, value, PropertyNames.ParamValue); }
		}
	}
}
