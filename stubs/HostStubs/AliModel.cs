/*
 * Stands in for the host program's shared model assembly, which cannot be had. No member of these
 * image models is used, so they are empty.
 */
namespace PluginShareLib.AliModel
{
    public class ImageBase
    {
    }

    public class ImageNormal : ImageBase
    {
    }
}
