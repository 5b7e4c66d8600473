using System;
using System.Collections.Generic;
using System.Drawing;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.Helpers;
using Mx80HARTGatewayGUI.DtmIntegration;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Grid row for one connected device, kept in step with an AddressTableEntryViewModel through
    /// its PropertyChanged events. Cells are addressed by index: 0 channel, 1 match icon, 2 name, 3
    /// version, 4 vendor, 5 date, 6 description.
    /// </summary>
    public class AddressTableGridEntry : TreeGridNode, IDtmUiArea<AddressTableEntryViewModel>
    {
        /// <summary>
        /// Column names for the grid; the rows themselves write cells by index, so the column order
        /// in the grid must match the indexes used in UpdateProperty.
        /// </summary>
        public const string ColumnChannel = "columnChannel";
        public const string ColumnDeviceName = "columnDeviceName";
        public const string ColumnVersion = "columnVersion";
        public const string ColumnDate = "columnDate";
        public const string ColumnVendor = "columnVendor";
        public const string ColumnDescriptor = "columnDescription";
        public const string ColumnStatus = "columnStatus";

        #region private properties
        /// <summary>
        /// Stored for callers; the match icon shown in the row comes from the view model's
        /// MatchState, not from this field.
        /// </summary>
        ParameterState _parameterState = ParameterState.None;
        #endregion

        #region Public methods
        /// <summary>
        /// Returns or sets the ViewModelElement.
        /// </summary>
        public AddressTableEntryViewModel ViewModelElement { get; private set; }
        #endregion
        private string _defaultValue = string.Empty;
        #region Constructors
        /// <summary>
        /// DtmUiTreeGridEntry default constructor
        /// </summary>
        public AddressTableGridEntry():
            base()
        {
        }

        /// <summary>
        /// DtmUiTreeGridEntry constructor with <see cref="TreeGridView"/>
        /// </summary>
        /// <param name="view"></param>
        public AddressTableGridEntry(TreeGridView view) :
            base(view)
        {
        }
        #endregion

        /// <summary>
        /// Insert DtmUiTreeGridEntry as child on <see cref="TreeGridView"/>
        /// </summary>
        /// <param name="view"></param>
        public AddressTableGridEntry AddTo(TreeGridView view)
        {
            // Adds the row at top level and returns it so construction and insertion can be
            // chained.
            view.Nodes.Add(this);
            return this;
        }

        /// <summary>
        /// Insert DtmUiTreeGridEntry as child on another DtmUiTreeGridEntry
        /// </summary>
        /// <param name="node"></param>
        public AddressTableGridEntry AddTo(TreeGridNode node)
        {
            node.Nodes.Add(this);
            return this;
        }

        /// <summary>
        /// Gets or sets the state of the parameter value is depicted by this column
        /// </summary>
        public ParameterState ParameterState
        {
            get { return _parameterState; }
            set { _parameterState = value; }
        }
        /// <summary>
        /// Gets or sets the Default Value for this parameter
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }


        #region Public methods
        /// <summary>
        /// Release the connection to the view model element and unregister
        /// from events.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // Calling this twice is harmless: the second call finds no element and does nothing.
            if (this.ViewModelElement != null)
            {
                // Unsubscribing before dropping the reference keeps the old view model from
                // updating a row it no longer belongs to.
                this.ViewModelElement.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.HandleViewModelElementPropertyChanged);
                this.ViewModelElement = null;
            }
        }
        /// <summary>
        /// Attach to the view model element and register to events.
        /// </summary>
        /// <param name="viewModelElement"></param>
        public void AttachViewModelElement(AddressTableEntryViewModel viewModelElement)
        {
            // A row without a view model would fail in UpdateProperty, so null is rejected up
            // front.
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            // Make sure the current connection is releases
            this.ReleaseViewModelElement();

            // Transfer and register the new view model element
            this.ViewModelElement = viewModelElement;
            // A null property name refreshes every cell, so the row shows the full state before
            // live updates begin.
            this.UpdateProperty(null);
            // Subscribing only after the full refresh means no partial update can run ahead of the
            // initial fill.
            this.ViewModelElement.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.HandleViewModelElementPropertyChanged);
        }

         #endregion

        #region Private methods
        /// <summary>
        /// Handles property changed events from the attached view model element.
        /// </summary>
        private void HandleViewModelElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Each change refreshes only the cells tied to the named property; a null or empty
            // name refreshes all of them.
            this.UpdateProperty(e.PropertyName);
        }


        /// <summary>
        /// Updates a tree node with changed properties from the attached view model element.
        /// </summary>
        private void UpdateProperty(string propertyName)
        {
            // Null or empty means "everything changed", following the usual PropertyChanged
            // convention.
            bool updateAll = string.IsNullOrEmpty(propertyName);
            // "RemoveNode" is a signal rather than a real property: the row detaches from the view
            // model and takes itself out of its grid.
            if (!updateAll && (propertyName.Equals("RemoveNode")))
            {
                this.ReleaseViewModelElement();
                // Release happens first, so no further events reach a row that has already left
                // the grid.
                this.ParentTreeGrid.Nodes.Remove(this);
                return;
            }

            // Null values leave the existing cell content untouched rather than clearing it.
            if ((updateAll || (propertyName == "Name")))
            {
                if (ViewModelElement.DeviceName != null)
                {
                    this.Cells[2].Value = ViewModelElement.DeviceName;
                }                
            }
            if ((updateAll || (propertyName == "Descriptor")))
            {
                if (ViewModelElement.Description != null)
                {
                    this.Cells[6].Value = ViewModelElement.Description;
                }
            }
            if ((updateAll || (propertyName == "Date")))
            {
                if (ViewModelElement.Date != null)
                {
                    this.Cells[5].Value = ViewModelElement.Date;
                }
            }
            if ((updateAll || (propertyName == "Vendor")))
            {
                if (ViewModelElement.Vendor != null)
                {
                    this.Cells[4].Value = ViewModelElement.Vendor;
                }
            }
            if ((updateAll || (propertyName == "Version")))
            {
                if (ViewModelElement.Version != null)
                {
                    this.Cells[3].Value = ViewModelElement.Version;
                }
            }
            // "Id" refreshes the channel cell and also sets the row's Tag to the view model's
            // GuidTag; "ChannelNo" below updates only the cell.
            if ((updateAll || (propertyName == "Id")))
            {
                if (ViewModelElement.ChannelNumber != null)
                {
                    this.Cells[0].Value = ViewModelElement.ChannelNumber;
                    this.Tag = this.ViewModelElement.GuidTag;
                }
            }
            if ((updateAll || (propertyName == "ChannelNo")))
            {
                if (ViewModelElement.ChannelNumber != null)
                {
                    this.Cells[0].Value = ViewModelElement.ChannelNumber; 
                }
            }

            if ((updateAll || (propertyName == "MatchState")))
            {
                // Unlike the other cells, this is written even when MatchState is null, which the
                // string overload of GetStateIcon shows as the transparent image.
                Cells[1].Value = GetStateIcon(ViewModelElement.MatchState);
            }                                            
        }


        /// <summary>
        /// Maps a parameter state to its icon; states without a case fall back to the transparent
        /// image.
        /// </summary>
        private Bitmap GetStateIcon(ParameterState state)
        {
            Bitmap image = ImageLibrary.Instance.Transparent;
            switch (state)
            {
                case ParameterState.None:
                    image = ImageLibrary.Instance.Transparent;
                    break;

                case ParameterState.Modified:
                    image = ImageLibrary.Instance.Modified;
                    break;

                case ParameterState.Invalid:
                    image = ImageLibrary.Instance.Invalid;
                    break;

                case ParameterState.Dynamic:
                    image = ImageLibrary.Instance.Dynamic;
                    break;

                case ParameterState.Insecure:
                    image = ImageLibrary.Instance.Insecure;
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// "1" shows the equal-to-source icon, "0" the not-equal icon, and any other value the
        /// transparent image.
        /// </summary>
        private Bitmap GetStateIcon(string state)
        {
            Bitmap image = ImageLibrary.Instance.Transparent;
            if ("1".Equals(state))
            {
                image = Resources.value_equal_to_source.ToBitmap();
            }
            else if("0".Equals(state))
            {
                image = Resources.value_not_equal_to_source.ToBitmap();
            }
            return image;
        }


        #endregion
    }
}
