/*
 * Stands in for the host program's plug-in contract assembly, which cannot be had: the members
 * that a plug-in implements for its host, and no more. The host may write IsLoaded and PluginPath.
 */
namespace AliCS.Plugin
{
    using System;

    public interface IPlugin
    {
        string AssemblyName { get; }

        AppContext App { get; }

        bool IsLoaded { get; set; }

        string PluginDetail { get; }

        string PluginName { get; }

        string PluginPath { get; set; }

        Version Version { get; }
    }
}
