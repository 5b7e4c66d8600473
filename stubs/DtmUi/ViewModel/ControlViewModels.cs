// Stand-in for the DTM UI library (view-model half): the view models of the controls of a view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;

namespace MmSoftware.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// A control of an application view, found by its tag.
    /// </summary>
    public class ControlViewModel : ViewModelElement
    {
        private string _tag;
        private string _label;
        private bool _enabled = true;
        private bool _readOnly;

        public ControlViewModel()
        {
            NewRow = true;
        }

        public string Tag
        {
            get { return _tag; }
            set { SetProperty(ref _tag, value, "Tag"); }
        }

        public string Label
        {
            get { return _label; }
            set { SetProperty(ref _label, value, "Label"); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { SetProperty(ref _enabled, value, "Enabled"); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { SetProperty(ref _readOnly, value, "ReadOnly"); }
        }

        public int Column { get; set; }

        public int LocationX { get; set; }

        public int LocationY { get; set; }

        public bool NewRow { get; set; }
    }

    /// <summary>
    /// A control that holds a parameter value; its state follows Modified, Valid and ReadOnly.
    /// </summary>
    public abstract class ParameterControlViewModel : ControlViewModel
    {
        private bool _modified;
        private bool _valid = true;
        private string _unit;
        private string _tooltip;
        private string _semanticError;

        public bool Modified
        {
            get { return _modified; }
            set { SetProperty(ref _modified, value, "Modified"); }
        }

        public bool Valid
        {
            get { return _valid; }
            set { SetProperty(ref _valid, value, "Valid"); }
        }

        public ParameterState State
        {
            get
            {
                if (!Valid)
                {
                    return ParameterState.Error;
                }
                if (Modified)
                {
                    return ParameterState.Modified;
                }
                return ReadOnly ? ParameterState.ReadOnly : ParameterState.Default;
            }
        }

        public string Unit
        {
            get { return _unit; }
            set { SetProperty(ref _unit, value, "Unit"); }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { SetProperty(ref _tooltip, value, "Tooltip"); }
        }

        public string SemanticError
        {
            get { return _semanticError; }
            set { SetProperty(ref _semanticError, value, "SemanticError"); }
        }

        /// <summary>
        /// Sets the value from its string form.
        /// </summary>
        public abstract void ApplyValueFromString(string value);

        /// <summary>
        /// Returns the string form of the value.
        /// </summary>
        public abstract string ConvertValueToString();

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Modified" || propertyName == "Valid" || propertyName == "ReadOnly")
            {
                base.OnPropertyChanged("State");
            }
        }
    }

    /// <summary>
    /// A parameter control with a typed value. A value that the validator refuses marks the control
    /// invalid and is not taken.
    /// </summary>
    public class TypedParameterControlViewModel<T> : ParameterControlViewModel
    {
        private T _value;

        public T Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value, "Value"); }
        }

        public IValidator Validator { get; set; }

        public override void ApplyValueFromString(string value)
        {
            if (Validator != null && !Validator.IsValid(value))
            {
                Valid = false;
                return;
            }
            Valid = true;
            Value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public override string ConvertValueToString()
        {
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }

    public class TextControlViewModel : TypedParameterControlViewModel<string>
    {
        public bool AutoSize { get; set; }

        public int StringLength { get; set; }

        public int ControlHeight { get; set; }

        public int ControlWidth { get; set; }

        public int LabelLines { get; set; }
    }

    public class PackedAsciiControlViewModel : TextControlViewModel
    {
    }

    public class ChoiceViewModel
    {
        public string Caption { get; set; }

        public string Tag { get; set; }
    }

    /// <summary>
    /// A parameter whose value is the tag of one of its choices.
    /// </summary>
    public class ComboBoxControlViewModel : TypedParameterControlViewModel<string>
    {
        private ReadOnlyCollection<ChoiceViewModel> _choices = new ReadOnlyCollection<ChoiceViewModel>(new ChoiceViewModel[0]);

        public int LabelLines { get; set; }

        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get { return _choices; }
        }

        public void SetChoices(IEnumerable<ChoiceViewModel> choices)
        {
            SetProperty(ref _choices, new ReadOnlyCollection<ChoiceViewModel>(new List<ChoiceViewModel>(choices)), "Choices");
        }
    }

    public class OptionControlViewModel : ComboBoxControlViewModel
    {
    }

    public class IpAddressControlViewModel : TypedParameterControlViewModel<string>
    {
        /// <summary>
        /// Takes an address of four numbers from 0 to 255.
        /// </summary>
        public override void ApplyValueFromString(string value)
        {
            IPAddress address;
            bool valid = value != null && value.Split('.').Length == 4 && IPAddress.TryParse(value, out address);
            Valid = valid;
            if (valid)
            {
                Value = value;
            }
        }
    }

    public class BitEnumeratorViewModel
    {
        public string Label { get; set; }

        public string Tooltip { get; set; }

        public uint Value { get; set; }
    }

    /// <summary>
    /// A parameter whose value is a bit mask written as a number.
    /// </summary>
    public class BitEnumeratedControlViewModel : TypedParameterControlViewModel<string>
    {
        private ReadOnlyCollection<BitEnumeratorViewModel> _bitEnumerators = new ReadOnlyCollection<BitEnumeratorViewModel>(new BitEnumeratorViewModel[0]);

        public int LabelLines { get; set; }

        public ReadOnlyCollection<BitEnumeratorViewModel> BitEnumerators
        {
            get { return _bitEnumerators; }
        }

        public void SetBitEnumerators(IEnumerable<BitEnumeratorViewModel> bitEnumerators)
        {
            _bitEnumerators = new ReadOnlyCollection<BitEnumeratorViewModel>(new List<BitEnumeratorViewModel>(bitEnumerators));
        }

        public override void ApplyValueFromString(string value)
        {
            uint mask;
            if (!uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out mask))
            {
                Valid = false;
                return;
            }
            base.ApplyValueFromString(value);
        }
    }

    public class StaticTextControlViewModel : ControlViewModel
    {
        public int ControlHeight { get; set; }

        public int ControlWidth { get; set; }

        public int LabelLines { get; set; }
    }

    public class CaptionControlViewModel : ControlViewModel
    {
        public int ControlHeight { get; set; }

        public int ControlWidth { get; set; }
    }

    /// <summary>
    /// A control whose click is passed on with its tag.
    /// </summary>
    public class ActionControlViewModel : ControlViewModel, IActionControl
    {
        public event EventHandler<ActionControlClickedEventArgs> Clicked;

        public void HandleClick()
        {
            EventHandler<ActionControlClickedEventArgs> handler = Clicked;
            if (handler != null)
            {
                handler(this, new ActionControlClickedEventArgs(Tag, 1));
            }
        }
    }

    public class ButtonControlViewModel : ActionControlViewModel
    {
    }

    /// <summary>
    /// An image; with an action id other than 0 its click is passed on.
    /// </summary>
    public class ImageControlViewModel : ActionControlViewModel
    {
        private string _imagePath;
        private string _resourceId;

        public int ActionId { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }

        public string ImagePath
        {
            get { return _imagePath; }
            set { SetProperty(ref _imagePath, value, "ImagePath"); }
        }

        public string ResourceId
        {
            get { return _resourceId; }
            set { SetProperty(ref _resourceId, value, "ResourceId"); }
        }
    }
}
