/*
 * Cell kinds a data grid column can use: text or combo box.
 */
namespace Mx80HARTGatewayGUI.Helpers
{
   public enum DataGridCellType
   {
      DataGridTextCell = 0,
      DataGridComboBoxCell = 1,
   }
}
