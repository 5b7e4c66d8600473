using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A data model for the security grid.
    /// </summary>
    public class SecurityControlViewModel : TypedParameterControlViewModel<string>
    {
        #region Fields

        private ReadOnlyCollection<SecurityGridEntryViewModel> _childModels;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the initial XML value to use for the grid view.
        /// </summary>
        public string InitialXml { get; set; }

        /// <summary>
        /// Gets the collection of row view models.
        /// </summary>
        public ReadOnlyCollection<SecurityGridEntryViewModel> ChildModels
        {
            get { return _childModels; }
        }

        /// <summary>
        /// Gets or sets the error counter.
        /// </summary>
        /// <value>
        /// The error counter.
        /// </value>
        public int ErrorCounter { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates a read-only collection of security grid row view models corresponding to the specified <paramref name="viewModels"/>.
        /// </summary>
        /// <param name="viewModels">The view models.</param>
        public void AssignChildModels(IList<SecurityGridEntryViewModel> viewModels)
        {
            // A null list leaves the current rows unchanged; it does not clear them.
            if (viewModels != null)
            {
                // Copying first means later changes to the caller's list never show up in
                // ChildModels.
                List<SecurityGridEntryViewModel> updatedList = new List<SecurityGridEntryViewModel>(viewModels);
                var childModels = new ReadOnlyCollection<SecurityGridEntryViewModel>(updatedList);
                // Raising the change with the constant name keeps bindings on ChildModels in step
                // with the new collection.
                SetProperty(ref _childModels, childModels, PropertyNames.ChildModels);
            }
        }

        /// <summary>
        /// Applies a value from a string created using <see cref="EmbeddedControlViewModel.ConvertValueToString"/>.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        public override void ApplyValueFromString(string value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Converts the underlying value into a string representation, which may or may not be meaningful to the user.
        /// </summary>
        /// <returns>The value formatted into a string.</returns>
        public override string ConvertValueToString()
        {
            return this.Value;
        }

        /// <summary>
        /// Resets data in each row
        /// </summary>
        public void ResetRows(IList<SecurityGridEntryViewModel> viewModels)
        {
            // Any failure while building or applying the request is only traced, and Value keeps
            // its previous content.
            try
            {
                string valueAsXml;
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                    {
                        // One clear document with a Par per row; the writer closes it when it is
                        // disposed.
                        xmlWriter.WriteStartElement("SecurityGridClearRowID");
                        foreach (var rowViewModel in viewModels)
                        {
                            xmlWriter.WriteStartElement("Par");
                            // The id joins the fixed prefix with the row's ParamIndex, so
                            // ParamIndex 3 gives "P_SecurityItem_3".
                            xmlWriter.WriteAttributeString("Id", "P_SecurityItem_" + rowViewModel.ParamIndex);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    // The string is read after the writer's using block ends, because disposal is
                    // what flushes the XML into the StringWriter.
                    valueAsXml = stringWriter.ToString();
                }
                // The reset request travels through the ordinary string value path, so anything
                // observing Value sees it.
                ApplyValueFromString(valueAsXml);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        #endregion

        internal static class PropertyNames
        {
            public const string ChildModels = "ChildModels";
        }
    }
}
