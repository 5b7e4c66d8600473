// Stand-in for the DTM UI library (view-model half): the base of every view model, its events,
// the state enumerations, logging and validators. Only what the user interface calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace MmSoftware.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Base of every view model: announces its property changes and knows its parent. A view model
    /// stored in a property of another one, directly or in a collection, gets that one as parent.
    /// </summary>
    public class ViewModelElement : INotifyPropertyChanged
    {
        private ViewModelElement _parent;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The view model that holds this one.
        /// </summary>
        public ViewModelElement Parent
        {
            get { return _parent; }
            internal set
            {
                if (!ReferenceEquals(_parent, value))
                {
                    _parent = value;
                    OnPropertyChanged("Parent");
                }
            }
        }

        /// <summary>
        /// Stores the value and announces the change; an equal value is ignored.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            Adopt(value);
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Makes this view model the parent of a view model or of each view model of a collection.
        /// </summary>
        internal void Adopt(object value)
        {
            ViewModelElement element = value as ViewModelElement;
            if (element != null)
            {
                element.Parent = this;
                return;
            }
            IEnumerable<ViewModelElement> elements = value as IEnumerable<ViewModelElement>;
            if (elements != null)
            {
                foreach (ViewModelElement child in elements)
                {
                    child.Parent = this;
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class ViewModelElementPropertyChangingEventArgs : EventArgs
    {
        public ViewModelElementPropertyChangingEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    public class ActionControlClickedEventArgs : EventArgs
    {
        public ActionControlClickedEventArgs(string tag, int value)
        {
            Tag = tag;
            Value = value;
        }

        public string Tag { get; private set; }

        public int Value { get; private set; }
    }

    /// <summary>
    /// A control whose click the DTM UI view model passes on as ActionControlClicked.
    /// </summary>
    public interface IActionControl
    {
        event EventHandler<ActionControlClickedEventArgs> Clicked;

        void HandleClick();
    }

    public enum ConnectionState
    {
        NotConnected,
        GoingOnline,
        Online,
        GoingOffline,
        Offline,
        Aborting
    }

    public enum InstanceDataSetState
    {
        None,
        Default,
        ValidModified,
        InvalidModified
    }

    public enum DataSource
    {
        Local,
        LocalPublic,
        DevicePublic
    }

    /// <summary>
    /// State of a parameter and of the status area. Names that stand for one state share a value.
    /// </summary>
    public enum ParameterState
    {
        None = 0,
        Default = 0,
        Unmodified = 0,
        NoStatusInformation = 0,
        ParameterStateValid = 0,
        Modified = 1,
        ValueModified = 1,
        ParameterStateModified = 1,
        Dirty = 1,
        Invalid = 2,
        Error = 3,
        OutOfRule = 3,
        ParameterStateInvalid = 3,
        Dynamic = 4,
        ParameterStateForceDynamic = 4,
        Insecure = 5,
        ParameterStateForceInsecure = 5,
        Suspicious = 6,
        Growing = 7,
        ReadOnly = 8,
        Writing = 9,
        Reading = 10
    }

    public enum StandardActionButtonId
    {
        Ok,
        Cancel,
        Apply
    }

    /// <summary>
    /// How a generic view places its controls: in rows and columns, or at their x and y.
    /// </summary>
    public enum LayoutManager
    {
        Table,
        Absolute
    }

    public enum LogLevel
    {
        Trace,
        Debug,
        Information,
        Warning,
        Error,
        Fatal
    }

    public interface ILogService
    {
        void LogMessage(LogLevel level, string source, string message);
    }

    /// <summary>
    /// Writes the messages at or above its level to the console.
    /// </summary>
    public class LogService : ILogService
    {
        private LogLevel _level = LogLevel.Information;
        private string _name = string.Empty;

        public void Initialize(LogLevel level, string name)
        {
            _level = level;
            _name = name;
        }

        public void LogMessage(LogLevel level, string source, string message)
        {
            if (level >= _level)
            {
                Console.WriteLine("{0} {1} {2}: {3}", _name, level, source, message);
            }
        }
    }

    public interface IValidator
    {
        bool IsValid(string parameterValue);
    }

    /// <summary>
    /// Accepts whole numbers from min to max.
    /// </summary>
    public class ValidatorNumericRangeSigned : IValidator
    {
        private readonly long _min;
        private readonly long _max;

        public ValidatorNumericRangeSigned(long min, long max)
        {
            _min = min;
            _max = max;
        }

        public bool IsValid(string parameterValue)
        {
            long value;
            return long.TryParse(parameterValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                && value >= _min && value <= _max;
        }
    }

    /// <summary>
    /// Accepts numbers from min to max.
    /// </summary>
    public class ValidatorNumericRangeDouble : IValidator
    {
        private readonly double _min;
        private readonly double _max;

        public ValidatorNumericRangeDouble(double min, double max)
        {
            _min = min;
            _max = max;
        }

        public bool IsValid(string parameterValue)
        {
            double value;
            return double.TryParse(parameterValue, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && value >= _min && value <= _max;
        }
    }
}
