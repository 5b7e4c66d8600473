// Stand-in for the DTM manager interop assembly: the services of the DTM that the user interface
// calls, and the call-back through which the DTM updates the user interface.
namespace Interop.dtmMANAGERSatellite_01
{
    /// <summary>
    /// Services of the DTM.
    /// </summary>
    public interface IDTMBaseServices
    {
        /// <summary>Returns the DTMInfo document of the DTM.</summary>
        string GetDTMInfo();

        /// <summary>Returns the item stored under the key, or null.</summary>
        object GetItem(string itemKey);

        /// <summary>Stores a value under the key, or runs the command the key names.</summary>
        void SetItem(string itemKey, object value);

        /// <summary>Returns the translated text of the key.</summary>
        string GetNLSString(string key);

        /// <summary>Registers a user interface for call-backs; returns whether the data set is locked.</summary>
        bool RegisterActiveXControl(string progId, string invokeId, object activeXControl, bool flag);

        /// <summary>Removes the registration of a user interface.</summary>
        void UnregisterActiveXControl(string invokeId, bool flag);

        /// <summary>Asks the frame to close the user interface of the invoke id.</summary>
        void CloseRequest(string invokeId);
    }

    /// <summary>
    /// Private communication between the DTM and its user interface.
    /// </summary>
    public interface IPrivateActiveXCommunication
    {
        /// <summary>Returns the translated text of the key.</summary>
        string GetNLSString(string key);
    }

    /// <summary>
    /// Call-back of a registered user interface.
    /// </summary>
    public interface IUpdateUI
    {
        /// <summary>The DTM tells the user interface what changed.</summary>
        void UpdateUI(int reason, object details);
    }

    /// <summary>
    /// Reasons of <see cref="IUpdateUI.UpdateUI"/>.
    /// </summary>
    public enum UpdateReasons
    {
        /// <summary>The DTM status changed; the details hold the DTMInfo document.</summary>
        MaintainView = 1
    }
}
