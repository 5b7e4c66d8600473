// Stand-in for the frame application's interop assemblies: the interfaces the user interface
// implements for the frame or asks the DTM for.
namespace SchneiderElectric.Cet.FrameDtm
{
    /// <summary>
    /// Private properties and events of a user interface, as the frame reads them.
    /// </summary>
    public interface ICetDtmActiveX
    {
        int Event(string sourceID, string eventID, string value);

        int GetProperty(string propID, out string value);

        int Subscribe(string targetID, string propID, ICetEventable target);

        int Unsubscribe(string targetID, string propID);
    }

    /// <summary>
    /// Property server of a user interface.
    /// </summary>
    public interface ICetPropertyServer
    {
        int Event(string sourceID, string eventID, string value);

        int GetProperty(string propID, out string value);

        int Subscribe(string targetID, string propID, ICetEventable target);

        int Unsubscribe(string targetID, string propID);
    }

    /// <summary>
    /// Receiver of property events.
    /// </summary>
    public interface ICetEventable
    {
        int Event(string sourceID, string eventID, string value);
    }

    /// <summary>
    /// The DTM inside the frame.
    /// </summary>
    public interface ICetDtmCore
    {
        ICetFrame GetCetFrame();

        string GetDtmID();
    }

    /// <summary>
    /// The frame.
    /// </summary>
    public interface ICetFrame
    {
        void GetActiveXPresenter(string dtmId, string functionId, object activeX, out string tagName, out ICetFrameActiveXPresenter presenter);
    }

    /// <summary>
    /// The frame's presenter of a user interface.
    /// </summary>
    public interface ICetFrameActiveXPresenter
    {
    }
}

namespace SchneiderPrivateControlInterface.Interop
{
    /// <summary>
    /// A frame that authorizes and records the modifications of a DTM.
    /// </summary>
    public interface ICetControlFrameModification
    {
        void ValidateModification(string systemTag, string lastModification, out bool modificationAuthorized);

        void ApplyModification(string systemTag, string lastModification, out bool modificationApplied);
    }
}
