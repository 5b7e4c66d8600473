// Stand-in for the FDT 1.x interop assembly: only the interfaces this user interface uses.
namespace Jigfdt.Fdt100
{
    /// <summary>
    /// The DTM object that the frame hands to the user interface. The user interface reaches its
    /// services by casting it to the service interfaces.
    /// </summary>
    public interface IDtm
    {
    }
}

namespace Jigfdt.Fdt100
{
    /// <summary>
    /// The entry of a DTM user interface: the frame initialises it with its invoke id and DTM, and
    /// prepares it for release before it closes it.
    /// </summary>
    public interface IFdtActiveX
    {
        void Init(string invokeId, IDtm dtm);

        void PrepareToRelease();
    }
}
