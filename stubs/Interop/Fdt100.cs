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
