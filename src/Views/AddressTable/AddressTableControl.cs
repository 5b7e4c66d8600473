using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Mx80HARTGatewayGUI.Helpers;

namespace Mx80HARTGatewayGUI.Views.AddressTable
{
    /// <summary>
    /// The address table: one row a HART device, with its channel, whether it matches the source,
    /// and its name, version, vendor, date and description. The channel can be edited.
    /// </summary>
    public class AddressTableControl : ParRowsControl<AddressTableControlViewModel, AddressTableEntryViewModel>
    {
        #region Private Fields

        private TreeGridView addressTableGrid;
        private readonly Dictionary<AddressTableEntryViewModel, AddressTableGridEntry> _entries = new Dictionary<AddressTableEntryViewModel, AddressTableGridEntry>();

        #endregion

        #region Constructors

        public AddressTableControl()
        {
            InitializeComponent();
        }

        #endregion

        private void InitializeComponent()
        {
            this.addressTableGrid = new TreeGridView();
            ((ISupportInitialize)(this.addressTableGrid)).BeginInit();
            this.SuspendLayout();
            this.addressTableGrid.Columns.Add(AddressTableGridEntry.ColumnChannel, "Channel");
            this.addressTableGrid.Columns.Add(new DataGridViewImageColumn { Name = AddressTableGridEntry.ColumnStatus, HeaderText = "Match", ReadOnly = true });
            this.addressTableGrid.Columns.Add(AddressTableGridEntry.ColumnDeviceName, "Device name");
            this.addressTableGrid.Columns.Add(AddressTableGridEntry.ColumnVersion, "Version");
            this.addressTableGrid.Columns.Add(AddressTableGridEntry.ColumnVendor, "Vendor");
            this.addressTableGrid.Columns.Add(AddressTableGridEntry.ColumnDate, "Date");
            this.addressTableGrid.Columns.Add(AddressTableGridEntry.ColumnDescriptor, "Description");
            for (int index = 2; index < this.addressTableGrid.Columns.Count; index++)
            {
                this.addressTableGrid.Columns[index].ReadOnly = true;
            }
            this.addressTableGrid.AllowUserToAddRows = false;
            this.addressTableGrid.AllowUserToDeleteRows = false;
            this.addressTableGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.addressTableGrid.BackgroundColor = System.Drawing.Color.White;
            this.addressTableGrid.Dock = DockStyle.Fill;
            this.addressTableGrid.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.addressTableGrid.MultiSelect = false;
            this.addressTableGrid.Name = "addressTableGrid";
            this.addressTableGrid.RowHeadersVisible = false;
            this.addressTableGrid.CellEndEdit += AddressTableGridCellEndEdit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.addressTableGrid);
            this.Name = "AddressTableControl";
            this.Size = new System.Drawing.Size(817, 340);
            ((ISupportInitialize)(this.addressTableGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The rows are the devices in the value:
        /// <AddressTable>
        ///   <Par Id="Dev_1" Channel="2" Match="1|0" Name="TT-101" Date="01/02/2015" Version="5" Vendor="Vendor A"
        ///        Descriptor="Tank temperature" Modified="1|0" Valid="1|0" Remove="1"/>
        /// </AddressTable>
        /// Id names the row. A Par of an unknown Id with a Name is a new device; Remove="1" removes the
        /// row. Attributes that are missing keep the row's value. Match 1 shows the equal-to-source
        /// icon, 0 the not-equal one.
        /// </summary>
        protected override string NewRowAttribute
        {
            get { return Literal.AddTableXmlName; }
        }

        protected override AddressTableEntryViewModel AddRow(string id, XmlElement par)
        {
            var row = new AddressTableEntryViewModel(ParameterEntryType.Parameter) { Tag = id, GuidTag = id };
            ReadRow(row, par);
            var entry = new AddressTableGridEntry(addressTableGrid).AddTo(addressTableGrid);
            entry.AttachViewModelElement(row);
            _entries.Add(row, entry);
            return row;
        }

        protected override void ReadRow(AddressTableEntryViewModel row, XmlElement par)
        {
            if (par.HasAttribute(Literal.AddTableXmlChannel)) row.ChannelNumber = par.GetAttribute(Literal.AddTableXmlChannel);
            if (par.HasAttribute(Literal.AddTableXmlMatch)) row.MatchState = par.GetAttribute(Literal.AddTableXmlMatch);
            if (par.HasAttribute(Literal.AddTableXmlName)) row.DeviceName = par.GetAttribute(Literal.AddTableXmlName);
            if (par.HasAttribute(Literal.AddTableXmlDate)) row.Date = par.GetAttribute(Literal.AddTableXmlDate);
            if (par.HasAttribute(Literal.AddTableXmlVersion)) row.Version = par.GetAttribute(Literal.AddTableXmlVersion);
            if (par.HasAttribute(Literal.AddTableXmlVendor)) row.Vendor = par.GetAttribute(Literal.AddTableXmlVendor);
            if (par.HasAttribute(Literal.AddTableXmlDescriptor)) row.Description = par.GetAttribute(Literal.AddTableXmlDescriptor);
            if (par.HasAttribute(Literal.AddTableXmlModified)) row.Modified = par.GetAttribute(Literal.AddTableXmlModified) == "1";
            if (par.HasAttribute(Literal.AddTableXmlValid)) row.Valid = par.GetAttribute(Literal.AddTableXmlValid) != "0";
            AddressTableGridEntry entry;
            if (_entries.TryGetValue(row, out entry))
            {
                // Shows the new values of the row.
                entry.AttachViewModelElement(row);
            }
        }

        protected override void RemoveRow(AddressTableEntryViewModel row)
        {
            _entries.Remove(row);
            row.RemoveNode = true;
        }

        protected override void AssignChildModels(AddressTableControlViewModel viewModel, IList<AddressTableEntryViewModel> rows)
        {
            viewModel.AssignChildModels(rows);
        }

        /// <summary>
        /// Hands an edited channel to its row, which sends it when it is valid and shows the old one
        /// again when it is not.
        /// </summary>
        private void AddressTableGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            AddressTableGridEntry entry = addressTableGrid.Rows[e.RowIndex] as AddressTableGridEntry;
            if (e.ColumnIndex == 0 && entry != null && entry.ViewModelElement != null)
            {
                entry.ViewModelElement.ApplyValueFromString(entry.Cells[0].Value as string);
            }
        }
    }
}
