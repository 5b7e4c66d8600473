// Stand-in for the DTM UI library (Windows Forms half): the controls that show the library's
// control view models. Each shows its view model's label, value, unit and state, follows its
// changes and writes the user's input back through ApplyValueFromString.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace MmSoftware.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Base of the controls of an application view.
    /// </summary>
    public class FdtControl : UserControl
    {
        /// <summary>
        /// The application view that shows this control.
        /// </summary>
        protected ApplicationView ApplicationView { get; private set; }

        /// <summary>
        /// The user interface manager that created the control, if one did.
        /// </summary>
        internal UiManager UiManager { get; set; }

        public void SetApplicationView(ApplicationView applicationView)
        {
            ApplicationView = applicationView;
        }
    }

    /// <summary>
    /// A control that shows a view model of the given type and follows its changes.
    /// </summary>
    public abstract class FdtControl<TViewModel> : FdtControl, IDtmUiArea<TViewModel>
        where TViewModel : ControlViewModel
    {
        private TViewModel _viewModel;

        public TViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        public void AttachViewModelElement(TViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            _viewModel = viewModelElement;
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += HandleViewModelPropertyChanged;
                ShowViewModel(null);
            }
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ShowViewModel(e.PropertyName);
        }

        /// <summary>
        /// Shows the changed property of the view model; null for all of them.
        /// </summary>
        protected abstract void ShowViewModel(string propertyName);
    }

    /// <summary>
    /// A control made of a label, an editor and the unit, with the parameter's state as the
    /// editor's colour: red while invalid, yellow while modified.
    /// </summary>
    public abstract class FdtLabelledControl<TViewModel> : FdtControl<TViewModel>
        where TViewModel : ControlViewModel
    {
        private readonly Label _caption = new Label { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label _unit = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Control _editor;
        private int _labelLines = 1;
        private string _tooltip;

        protected FdtLabelledControl(Control editor)
        {
            _editor = editor;
            Controls.Add(_caption);
            Controls.Add(_editor);
            Controls.Add(_unit);
            Size = new Size(340, 24);
        }

        public int LabelLines
        {
            get { return _labelLines; }
            set
            {
                _labelLines = Math.Max(1, value);
                PerformLayout();
            }
        }

        /// <summary>
        /// Height of the editor; 0 for its own height.
        /// </summary>
        public int ControlHeight { get; set; }

        /// <summary>
        /// Width of the editor; 0 for the part of the width the label leaves.
        /// </summary>
        public int ControlWidth { get; set; }

        /// <summary>
        /// Tooltip shown when the view model has none.
        /// </summary>
        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                _tooltip = value;
                ShowTooltip();
            }
        }

        /// <summary>
        /// Whether the user may change the value.
        /// </summary>
        protected bool Editable
        {
            get { return ViewModelElement != null && ViewModelElement.Enabled && !ViewModelElement.ReadOnly; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int editorHeight = ControlHeight > 0 ? ControlHeight : _editor.PreferredSize.Height;
            return new Size(340, Math.Max(editorHeight, _labelLines * Font.Height + 6));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int unitWidth = string.IsNullOrEmpty(_unit.Text) ? 0 : _unit.PreferredWidth + 2;
            int editorWidth = ControlWidth > 0 ? ControlWidth : Math.Max(40, ClientSize.Width / 2 - unitWidth);
            int labelWidth = Math.Max(0, ClientSize.Width - editorWidth - unitWidth - 4);
            int editorHeight = ControlHeight > 0 ? ControlHeight : Math.Min(_editor.PreferredSize.Height, ClientSize.Height);
            _caption.SetBounds(0, 0, labelWidth, ClientSize.Height);
            _editor.SetBounds(labelWidth + 2, Math.Max(0, (ClientSize.Height - editorHeight) / 2), editorWidth, editorHeight);
            _unit.SetBounds(labelWidth + 4 + editorWidth, 0, unitWidth, ClientSize.Height);
        }

        protected override void ShowViewModel(string propertyName)
        {
            TViewModel viewModel = ViewModelElement;
            _caption.Text = viewModel.Label;
            ParameterControlViewModel parameter = viewModel as ParameterControlViewModel;
            if (parameter != null)
            {
                _unit.Text = parameter.Unit;
                _editor.BackColor = !parameter.Valid ? Color.MistyRose
                    : parameter.Modified ? Color.LightYellow : SystemColors.Window;
            }
            _editor.Enabled = viewModel.Enabled && !viewModel.ReadOnly;
            ShowTooltip();
            if (propertyName == null || propertyName == "Value" || propertyName == "Choices")
            {
                ShowValue();
            }
            PerformLayout();
        }

        /// <summary>
        /// Shows the value of the view model in the editor.
        /// </summary>
        protected abstract void ShowValue();

        /// <summary>
        /// Marks the parameter modified and hands it the user's input.
        /// </summary>
        protected void ApplyUserValue(string value)
        {
            ParameterControlViewModel parameter = ViewModelElement as ParameterControlViewModel;
            if (parameter != null && value != parameter.ConvertValueToString())
            {
                parameter.Modified = true;
                parameter.ApplyValueFromString(value);
            }
        }

        private void ShowTooltip()
        {
            ParameterControlViewModel parameter = ViewModelElement as ParameterControlViewModel;
            string text = parameter != null && !string.IsNullOrEmpty(parameter.Tooltip) ? parameter.Tooltip : _tooltip;
            _toolTip.SetToolTip(_caption, text);
            _toolTip.SetToolTip(_editor, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A text box; the input is handed on when the user leaves it or presses Enter.
    /// </summary>
    public abstract class FdtTextBoxControl<TViewModel> : FdtLabelledControl<TViewModel>
        where TViewModel : TypedParameterControlViewModel<string>
    {
        private readonly TextBox _textBox;
        private int _maxLength;

        protected FdtTextBoxControl() : this(new TextBox())
        {
        }

        private FdtTextBoxControl(TextBox textBox) : base(textBox)
        {
            _textBox = textBox;
            _textBox.Leave += delegate { ApplyUserValue(_textBox.Text); };
            _textBox.KeyDown += HandleKeyDown;
        }

        public int MaxLength
        {
            get { return _maxLength; }
            set
            {
                _maxLength = value;
                ShowValue();
            }
        }

        public bool TextBoxAutoSize
        {
            get { return _textBox.AutoSize; }
            set { _textBox.AutoSize = value; }
        }

        /// <summary>
        /// The text in the editor.
        /// </summary>
        public string EditText
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        /// <summary>
        /// Hands the text in the editor on, as when the user ends the edit.
        /// </summary>
        public void CommitEdit()
        {
            ApplyUserValue(_textBox.Text);
        }

        protected override void ShowValue()
        {
            TextControlViewModel text = ViewModelElement as TextControlViewModel;
            int length = _maxLength > 0 ? _maxLength : (text != null ? text.StringLength : 0);
            _textBox.MaxLength = length > 0 ? length : short.MaxValue;
            _textBox.Text = ViewModelElement == null ? string.Empty : ViewModelElement.Value;
            _textBox.ReadOnly = !Editable;
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ApplyUserValue(_textBox.Text);
                e.Handled = true;
            }
        }
    }

    public class FdtTextControl : FdtTextBoxControl<TextControlViewModel>
    {
    }

    public class FdtPackedAsciiControl : FdtTextBoxControl<PackedAsciiControlViewModel>
    {
    }

    public class FdtIpAddressControl : FdtTextBoxControl<IpAddressControlViewModel>
    {
    }

    /// <summary>
    /// A drop-down list of the choices; the value is the tag of the chosen one.
    /// </summary>
    public class FdtComboBoxControl : FdtLabelledControl<ComboBoxControlViewModel>
    {
        private readonly ComboBox _comboBox;

        public FdtComboBoxControl() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
        }

        private FdtComboBoxControl(ComboBox comboBox) : base(comboBox)
        {
            _comboBox = comboBox;
            _comboBox.SelectionChangeCommitted += delegate { SelectChoice(_comboBox.SelectedIndex); };
        }

        /// <summary>
        /// Chooses the choice at the index, as the user does.
        /// </summary>
        public void SelectChoice(int index)
        {
            if (index >= 0 && index < ViewModelElement.Choices.Count)
            {
                ApplyUserValue(ViewModelElement.Choices[index].Tag);
            }
        }

        protected override void ShowValue()
        {
            _comboBox.Items.Clear();
            int selected = -1;
            foreach (ChoiceViewModel choice in ViewModelElement.Choices)
            {
                if (choice.Tag == ViewModelElement.Value)
                {
                    selected = _comboBox.Items.Count;
                }
                _comboBox.Items.Add(choice.Caption);
            }
            _comboBox.SelectedIndex = selected;
        }
    }

    /// <summary>
    /// A radio button a choice; the value is the tag of the chosen one.
    /// </summary>
    public class FdtOptionControl : FdtLabelledControl<OptionControlViewModel>
    {
        private readonly FlowLayoutPanel _panel;
        private bool _showing;

        public FdtOptionControl() : this(new FlowLayoutPanel { WrapContents = false })
        {
        }

        private FdtOptionControl(FlowLayoutPanel panel) : base(panel)
        {
            _panel = panel;
        }

        protected override void ShowValue()
        {
            _showing = true;
            _panel.Controls.Clear();
            foreach (ChoiceViewModel choice in ViewModelElement.Choices)
            {
                RadioButton button = new RadioButton { Text = choice.Caption, Tag = choice.Tag, AutoSize = true };
                button.Checked = choice.Tag == ViewModelElement.Value;
                button.CheckedChanged += HandleCheckedChanged;
                _panel.Controls.Add(button);
            }
            _showing = false;
            // The choices take the editor's half of the width.
            Width = Math.Max(Width, 2 * _panel.GetPreferredSize(Size.Empty).Width + 8);
        }

        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (!_showing && button.Checked)
            {
                ApplyUserValue((string)button.Tag);
            }
        }
    }

    /// <summary>
    /// A check box a bit; the value is the mask of the ticked bits.
    /// </summary>
    public class FdtBitEnumeratedControl : FdtLabelledControl<BitEnumeratedControlViewModel>
    {
        private readonly FlowLayoutPanel _panel;
        private bool _showing;

        public FdtBitEnumeratedControl() : this(new FlowLayoutPanel())
        {
        }

        private FdtBitEnumeratedControl(FlowLayoutPanel panel) : base(panel)
        {
            _panel = panel;
        }

        protected override void ShowValue()
        {
            _showing = true;
            _panel.Controls.Clear();
            uint mask;
            uint.TryParse(ViewModelElement.Value, NumberStyles.None, CultureInfo.InvariantCulture, out mask);
            foreach (BitEnumeratorViewModel bit in ViewModelElement.BitEnumerators)
            {
                CheckBox box = new CheckBox { Text = bit.Label, Tag = bit.Value, AutoSize = true, Checked = (mask & bit.Value) != 0 };
                box.CheckedChanged += HandleCheckedChanged;
                _panel.Controls.Add(box);
            }
            _showing = false;
        }

        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            if (_showing)
            {
                return;
            }
            uint mask = 0;
            foreach (CheckBox box in _panel.Controls)
            {
                if (box.Checked)
                {
                    mask |= (uint)box.Tag;
                }
            }
            ApplyUserValue(mask.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// A text that the user reads: the view model's label.
    /// </summary>
    public class FdtStaticTextControl : FdtControl<StaticTextControlViewModel>
    {
        private readonly Label _text = new Label { Dock = DockStyle.Fill, AutoEllipsis = true };

        public FdtStaticTextControl()
        {
            Controls.Add(_text);
            Size = new Size(340, 24);
        }

        protected override void ShowViewModel(string propertyName)
        {
            _text.Text = ViewModelElement.Label;
            Size = new Size(ViewModelElement.ControlWidth > 0 ? ViewModelElement.ControlWidth : Width,
                ViewModelElement.ControlHeight > 0 ? ViewModelElement.ControlHeight : Math.Max(1, ViewModelElement.LabelLines) * Font.Height + 6);
        }
    }

    /// <summary>
    /// A heading: the view model's label in bold.
    /// </summary>
    public class FdtCaptionControl : FdtControl<CaptionControlViewModel>
    {
        private readonly Label _text = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };

        public FdtCaptionControl()
        {
            _text.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(_text);
            Size = new Size(340, 24);
        }

        protected override void ShowViewModel(string propertyName)
        {
            _text.Text = ViewModelElement.Label;
            if (ViewModelElement.ControlWidth > 0 && ViewModelElement.ControlHeight > 0)
            {
                Size = new Size(ViewModelElement.ControlWidth, ViewModelElement.ControlHeight);
            }
        }
    }

    /// <summary>
    /// A button; a click is passed on through the view model.
    /// </summary>
    public class FdtButtonControl : FdtControl<ButtonControlViewModel>
    {
        private readonly Button _button = new Button { Dock = DockStyle.Fill };

        public FdtButtonControl()
        {
            Controls.Add(_button);
            Size = new Size(120, 28);
            _button.Click += delegate { PerformClick(); };
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(_button.Text ?? string.Empty, _button.Font);
            return new Size(Math.Max(text.Width + 24, 75), Math.Max(text.Height + 12, 28));
        }

        /// <summary>
        /// Clicks the button, as the user does.
        /// </summary>
        public void PerformClick()
        {
            if (ViewModelElement != null && Enabled && _button.Enabled)
            {
                ViewModelElement.HandleClick();
            }
        }

        protected override void ShowViewModel(string propertyName)
        {
            _button.Text = ViewModelElement.Label;
            _button.Enabled = ViewModelElement.Enabled && !ViewModelElement.ReadOnly;
        }
    }

    /// <summary>
    /// An image from a file, relative paths taken from the user interface manager's folder; with an
    /// action id its click is passed on through the view model.
    /// </summary>
    public class FdtImageControl : FdtControl<ImageControlViewModel>
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public FdtImageControl()
        {
            Controls.Add(_picture);
            Size = new Size(16, 16);
            _picture.Click += delegate { PerformClick(); };
        }

        /// <summary>
        /// Clicks the image, as the user does.
        /// </summary>
        public void PerformClick()
        {
            if (ViewModelElement != null && ViewModelElement.ActionId != 0)
            {
                ViewModelElement.HandleClick();
            }
        }

        protected override void ShowViewModel(string propertyName)
        {
            ImageControlViewModel viewModel = ViewModelElement;
            if (viewModel.Width > 0 && viewModel.Height > 0)
            {
                Size = new Size(viewModel.Width, viewModel.Height);
            }
            Cursor = viewModel.ActionId != 0 ? Cursors.Hand : Cursors.Default;
            string path = viewModel.ImagePath;
            if (!string.IsNullOrEmpty(path) && UiManager != null && !Path.IsPathRooted(path))
            {
                path = Path.Combine(UiManager.BaseDirectory, path);
            }
            _picture.ImageLocation = !string.IsNullOrEmpty(path) && File.Exists(path) ? path : null;
        }
    }
}
