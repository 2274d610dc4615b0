/*
 * Checks that a Plugin reports the context it was built with, its assembly name, its own
 * assembly's version and its fixed name and detail texts.
 */
namespace AdvPostor.Tests
{
    using AliCS.Plugin;
    using Xunit;

    public class PluginTests
    {
        [Fact]
        public void PluginTellsHostItsContextAssemblyAndTexts()
        {
            AppContext context = new AppContext();

            IPlugin plugin = new Plugin(context);

            // Same checks reference identity, not just equality.
            Assert.Same(context, plugin.App);
            Assert.Equal("AdvPostor", plugin.AssemblyName);
            // The expected version comes from the built assembly rather than a fixed number.
            Assert.Equal(typeof(Plugin).Assembly.GetName().Version, plugin.Version);
            Assert.Equal("批量发货", plugin.PluginName);
            Assert.Equal("支持订单、商品表的批量发布以及各页面装修中添加图片的批量发布", plugin.PluginDetail);
        }
    }
}
