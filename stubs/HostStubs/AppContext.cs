/*
 * Stands in for the host program's application context from its plug-in contract assembly, which
 * cannot be had. No member of it is used, so it is empty.
 */
namespace AliCS.Plugin
{
    public class AppContext
    {
    }
}
