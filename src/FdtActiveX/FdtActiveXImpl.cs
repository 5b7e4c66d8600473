using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Jigfdt.Fdt100;

namespace Mx80HARTGatewayGUI.FdtActiveX
{
    /// <summary>
    /// Base of the ActiveX user interface of the DTM. The frame initialises it with its invoke id
    /// and DTM, which calls <see cref="OnInitialize"/>, and prepares it for release, which calls
    /// <see cref="OnPrepareToRelease"/>.
    /// </summary>
    [ComVisible(true)]
    public class FdtActiveXImpl : UserControl, IFdtActiveX
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdtActiveXImpl"/> class on the UI thread.
        /// </summary>
        /// <param name="progId">The ProgId the control is registered with.</param>
        protected FdtActiveXImpl(string progId)
        {
            ProgId = progId;
            // Creating the control installed the Windows Forms context of this thread.
            SynchronizationContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Gets the DTM the frame handed over.
        /// </summary>
        protected IDtm Dtm { get; private set; }

        /// <summary>
        /// Gets the invoke id of this user interface.
        /// </summary>
        protected string InvokeId { get; private set; }

        /// <summary>
        /// Gets the ProgId of the control.
        /// </summary>
        protected string ProgId { get; private set; }

        /// <summary>
        /// Gets the context of the UI thread, to which calls from the DTM are passed.
        /// </summary>
        protected SynchronizationContext SynchronizationContext { get; private set; }

        void IFdtActiveX.Init(string invokeId, IDtm dtm)
        {
            InvokeId = invokeId;
            Dtm = dtm;
            OnInitialize();
        }

        void IFdtActiveX.PrepareToRelease()
        {
            OnPrepareToRelease();
        }

        /// <summary>
        /// Called once the invoke id and the DTM are set.
        /// </summary>
        protected virtual void OnInitialize()
        {
        }

        /// <summary>
        /// Called before the frame releases the control.
        /// </summary>
        protected virtual void OnPrepareToRelease()
        {
        }
    }
}
