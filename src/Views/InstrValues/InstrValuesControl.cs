using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views.InstrValues
{
    /// <summary>
    /// The values of the HART variables of the instruments, one row a variable and one column a
    /// channel.
    /// </summary>
    public class InstrValuesControl : ParRowsControl<InstrValuesControlViewModel, InstrValuesGridEntryViewModel>
    {
        #region Private Fields

        /// <summary>
        /// Unit names by unit code, from the file beside the program.
        /// </summary>
        private static readonly unitTypeManager UnitTypes = new unitTypeManager(
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "UnitTypes.txt"));

        private InstrValuesGrid instrValuesGrid;

        #endregion

        #region Constructors

        public InstrValuesControl()
        {
            InitializeComponent();
        }

        #endregion

        private void InitializeComponent()
        {
            this.instrValuesGrid = new InstrValuesGrid();
            ((ISupportInitialize)(this.instrValuesGrid)).BeginInit();
            this.SuspendLayout();
            this.instrValuesGrid.Columns.Add(InstrValuesGridEntry.ColParam, "Variable");
            string[] channels = { InstrValuesGridEntry.ColChannel0, InstrValuesGridEntry.ColChannel1, InstrValuesGridEntry.ColChannel2,
                InstrValuesGridEntry.ColChannel3, InstrValuesGridEntry.ColChannel4, InstrValuesGridEntry.ColChannel5,
                InstrValuesGridEntry.ColChannel6, InstrValuesGridEntry.ColChannel7 };
            for (int channel = 0; channel < channels.Length; channel++)
            {
                this.instrValuesGrid.Columns.Add(channels[channel], "Channel " + channel);
            }
            this.instrValuesGrid.ReadOnly = true;
            this.instrValuesGrid.Dock = DockStyle.Fill;
            this.instrValuesGrid.Name = "instrValuesGrid";
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.instrValuesGrid);
            this.Name = "InstrValuesControl";
            this.Size = new System.Drawing.Size(788, 168);
            ((ISupportInitialize)(this.instrValuesGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hides the columns of channels 4 to 7, which an AHO device does not have.
        /// </summary>
        public void HideColumnsIfAho(bool hide)
        {
            for (int column = 5; column <= 8; column++)
            {
                instrValuesGrid.Columns[column].Visible = !hide;
            }
        }

        /// <summary>
        /// The rows are the variables in the value:
        /// <InstrValues>
        ///   <Par Id="PV" Name="Primary Variable" Ch0="21.5" Ch0Unit="32" ... Ch7="4.01" Ch7Unit="39" Remove="1"/>
        /// </InstrValues>
        /// Id names the row. A Par of an unknown Id with a Name is a new variable; Remove="1" removes
        /// the row. A channel is shown as its value and the name the unit file gives its unit code;
        /// channels that are missing keep the row's value.
        /// </summary>
        protected override string NewRowAttribute
        {
            get { return "Name"; }
        }

        protected override InstrValuesGridEntryViewModel AddRow(string id, XmlElement par)
        {
            var row = new InstrValuesGridEntryViewModel(ParameterEntryType.Parameter) { Tag = id };
            ReadRow(row, par);
            new InstrValuesGridEntry(instrValuesGrid).AddTo(instrValuesGrid).AttachViewModelElement(row);
            return row;
        }

        protected override void RemoveRow(InstrValuesGridEntryViewModel row)
        {
            row.RemoveNode = true;
        }

        protected override void AssignChildModels(InstrValuesControlViewModel viewModel, IList<InstrValuesGridEntryViewModel> rows)
        {
            viewModel.AssignChildModels(rows);
        }

        protected override void ReadRow(InstrValuesGridEntryViewModel row, XmlElement par)
        {
            if (par.HasAttribute("Name"))
            {
                row.ParamName = VariableName(par.GetAttribute("Name"));
            }
            row.Channel0 = ChannelValue(par, 0) ?? row.Channel0;
            row.Channel1 = ChannelValue(par, 1) ?? row.Channel1;
            row.Channel2 = ChannelValue(par, 2) ?? row.Channel2;
            row.Channel3 = ChannelValue(par, 3) ?? row.Channel3;
            row.Channel4 = ChannelValue(par, 4) ?? row.Channel4;
            row.Channel5 = ChannelValue(par, 5) ?? row.Channel5;
            row.Channel6 = ChannelValue(par, 6) ?? row.Channel6;
            row.Channel7 = ChannelValue(par, 7) ?? row.Channel7;
        }

        /// <summary>
        /// The value and unit of a channel; null when the channel is missing.
        /// </summary>
        private static string ChannelValue(XmlElement par, int channel)
        {
            string name = "Ch" + channel;
            if (!par.HasAttribute(name))
            {
                return null;
            }
            return (par.GetAttribute(name) + " " + UnitTypes.GetUnitInfo(par.GetAttribute(name + "Unit"))).Trim();
        }

        /// <summary>
        /// The English HART variable names are shown in the user's language; others as they are.
        /// </summary>
        private static string VariableName(string name)
        {
            switch (name)
            {
                case "Primary Variable": return Resources.PRIMARY_VARIABLE;
                case "Secondary Variable": return Resources.SECONDARY_VARIABLE;
                case "Tertiary Variable": return Resources.TERIARY_VARIABLE;
                case "Quaternary Variable": return Resources.QUATERNARY_VARIABLE;
                case "Current Value": return Resources.CURRENT_VALUE;
                case "Percent Value": return Resources.PERCENT_VALUE;
                default: return name;
            }
        }
    }
}
