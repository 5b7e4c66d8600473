using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views;

namespace Mx80HARTGatewayGUI.Tests
{
    /// <summary>
    /// Finding controls in a shown form.
    /// </summary>
    internal static class Forms
    {
        /// <summary>
        /// Shows the control in a form, so that it loads as it does for the user.
        /// </summary>
        public static Form Show(Control control)
        {
            Form form = new Form { Width = 1000, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in All(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// The control of the given type that shows the control view model with the tag.
        /// </summary>
        public static T Find<T>(Control parent, string tag) where T : Control
        {
            return All(parent).OfType<T>().Single(c => Tag(c) == tag);
        }

        /// <summary>
        /// Raises a grid event through its protected On... method, as the grid does for the user.
        /// </summary>
        public static void Raise(DataGridView grid, string method, EventArgs e)
        {
            grid.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(grid, new object[] { e });
        }

        /// <summary>
        /// The rows of the one grid in the control.
        /// </summary>
        public static T[] Rows<T>(Control parent) where T : DataGridViewRow
        {
            return All(parent).OfType<DataGridView>().Single().Rows.Cast<T>().ToArray();
        }

        /// <summary>
        /// Types the value into a cell of the row and ends the edit.
        /// </summary>
        public static void Edit(TreeGridNode row, int column, string value)
        {
            row.ParentTreeGrid.CurrentCell = row.Cells[column];
            row.Cells[column].Value = value;
            Raise(row.ParentTreeGrid, "OnCellEndEdit", new DataGridViewCellEventArgs(column, row.Index));
        }

        private static string Tag(Control control)
        {
            PropertyInfo property = control.GetType().GetProperty("ViewModelElement");
            ControlViewModel viewModel = property == null ? null : property.GetValue(control, null) as ControlViewModel;
            return viewModel == null ? null : viewModel.Tag;
        }
    }
}
