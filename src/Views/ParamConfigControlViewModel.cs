namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A data model for the parameter configuration grid.
    /// </summary>
    public class ParamConfigControlViewModel : GridControlViewModel<ParamConfigGridEntryViewModel>
    {
    }
}
