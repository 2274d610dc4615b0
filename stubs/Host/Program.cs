/*
 * Stands in for the host program that loads plug-ins, doing its part and no more: it loads the
 * plug-in assembly named by its argument, hands each plug-in a new AppContext, marks it loaded
 * with its path and prints what the plug-in says of itself.
 */
namespace Host
{
    using AliCS.Plugin;
    using System;
    using System.Reflection;
    using AppContext = AliCS.Plugin.AppContext;

    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: Host <path of AdvPostor.dll>");
                return 1;
            }

            Assembly assembly = Assembly.LoadFrom(args[0]);
            foreach (Type type in assembly.GetExportedTypes())
            {
                if (!typeof(IPlugin).IsAssignableFrom(type))
                {
                    continue;
                }

                AppContext context = new AppContext();
                IPlugin plugin = (IPlugin)Activator.CreateInstance(type, context);
                plugin.PluginPath = args[0];
                plugin.IsLoaded = true;
                Console.WriteLine("PluginName: " + plugin.PluginName);
                Console.WriteLine("PluginDetail: " + plugin.PluginDetail);
                Console.WriteLine("Version: " + plugin.Version);
                Console.WriteLine("AssemblyName: " + plugin.AssemblyName);
                Console.WriteLine("PluginPath: " + plugin.PluginPath);
                Console.WriteLine("IsLoaded: " + plugin.IsLoaded);
                Console.WriteLine("App is the context handed in: " + (plugin.App == context));
            }

            return 0;
        }
    }
}
