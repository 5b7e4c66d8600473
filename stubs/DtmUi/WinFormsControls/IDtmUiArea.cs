// Stand-in for the DTM UI library (Windows Forms half): the contract of a control or view that
// shows a view model.
namespace MmSoftware.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// A part of the user interface that shows a view model.
    /// </summary>
    public interface IDtmUiArea
    {
    }

    /// <summary>
    /// A part of the user interface that shows a view model of the given type.
    /// </summary>
    public interface IDtmUiArea<TViewModel> : IDtmUiArea
    {
        TViewModel ViewModelElement { get; }

        void AttachViewModelElement(TViewModel viewModelElement);

        void ReleaseViewModelElement();
    }
}
