using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Mx80HARTGatewayGUI.Views.InstrumentStatus
{
    /// <summary>
    /// The list of the HART instruments connected to the channels, one row an instrument.
    /// </summary>
    public class InstrumentStatusControl : ParRowsControl<InstrumentStatusControlViewModel, InstrStatusGridEntryViewModel>
    {
        #region Private Fields

        /// <summary>
        /// Manufacturer and device type names by expanded device type code, from the file beside the
        /// program.
        /// </summary>
        private static readonly ExtDeviceTypeManager DeviceTypes = new ExtDeviceTypeManager(
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ExtDeviceTypes.txt"));

        private InstrStatusGrid instrStatusGrid;

        #endregion

        #region Constructors

        public InstrumentStatusControl()
        {
            InitializeComponent();
        }

        #endregion

        private void InitializeComponent()
        {
            this.instrStatusGrid = new InstrStatusGrid();
            ((ISupportInitialize)(this.instrStatusGrid)).BeginInit();
            this.SuspendLayout();
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColChannel, "Channel");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColManufacturer, "Manufacturer");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColDevTypeId, "Device type");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColUniqueID, "Unique ID");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColCommStatus, "Communication status");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColDevStatus, "Device status");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColTries, "Tries");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColFailures, "Failures");
            this.instrStatusGrid.Columns.Add(InstrStatusGridEntry.ColStatus, "Status");
            this.instrStatusGrid.Columns.Add(new DataGridViewCheckBoxColumn { Name = InstrStatusGridEntry.ColScan, HeaderText = "Scan" });
            for (int index = 0; index < 9; index++)
            {
                this.instrStatusGrid.Columns[index].ReadOnly = true;
            }
            this.instrStatusGrid.Dock = DockStyle.Fill;
            this.instrStatusGrid.Name = "instrStatusGrid";
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.instrStatusGrid);
            this.Name = "InstrumentStatusControl";
            this.Size = new System.Drawing.Size(788, 192);
            ((ISupportInitialize)(this.instrStatusGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The rows are the instruments in the value:
        /// <InstrStatus>
        ///   <Par Id="CH0_0A1B2C" Channel="0" DevType="9729" UniqueID="0A1B2C" CommStatus="0" DevStatus="0"
        ///        Tries="120" Failures="0" Status="0|8|16|32" Scan="1|0" IsDuplicate="0|14" Remove="1"/>
        /// </InstrStatus>
        /// Id names the row. A Par of an unknown Id with a Channel is a new instrument; Remove="1"
        /// removes the row. Attributes that are missing keep the row's value. DevType is shown as the
        /// manufacturer and device type names the type file gives, or as itself when it is unknown.
        /// </summary>
        protected override string NewRowAttribute
        {
            get { return "Channel"; }
        }

        protected override InstrStatusGridEntryViewModel AddRow(string id, XmlElement par)
        {
            var row = new InstrStatusGridEntryViewModel(ParameterEntryType.Parameter) { Tag = id };
            ReadRow(row, par);
            new InstrStatusGridEntry(instrStatusGrid).AddTo(instrStatusGrid).AttachViewModelElement(row);
            return row;
        }

        protected override void RemoveRow(InstrStatusGridEntryViewModel row)
        {
            row.RemoveNode = true;
        }

        protected override void AssignChildModels(InstrumentStatusControlViewModel viewModel, IList<InstrStatusGridEntryViewModel> rows)
        {
            viewModel.AssignChildModels(rows);
        }

        protected override void ReadRow(InstrStatusGridEntryViewModel row, XmlElement par)
        {
            if (par.HasAttribute("DevType"))
            {
                string manufacturer;
                string deviceType;
                string code = par.GetAttribute("DevType");
                bool known = DeviceTypes.GetDeviceInfo(code, out manufacturer, out deviceType);
                row.Manufacturer = known ? manufacturer : code;
                row.DeviceTypeID = known ? deviceType : code;
            }
            if (par.HasAttribute("Channel")) row.Channel = par.GetAttribute("Channel");
            if (par.HasAttribute("UniqueID")) row.UniqueID = par.GetAttribute("UniqueID");
            if (par.HasAttribute("CommStatus")) row.CommStatus = par.GetAttribute("CommStatus");
            if (par.HasAttribute("Tries")) row.Tries = par.GetAttribute("Tries");
            if (par.HasAttribute("Failures")) row.Failures = par.GetAttribute("Failures");
            if (par.HasAttribute("Status")) row.Status = par.GetAttribute("Status");
            if (par.HasAttribute("Scan")) row.Scan = par.GetAttribute("Scan") == "1";
            if (par.HasAttribute("IsDuplicate")) row.IsDuplicate = par.GetAttribute("IsDuplicate");
            if (par.HasAttribute("DevStatus")) row.DeviceStatus = par.GetAttribute("DevStatus");
        }
    }
}
