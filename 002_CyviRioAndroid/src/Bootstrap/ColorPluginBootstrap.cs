using MvvmCross.Platform.Plugins;

namespace CyviRio.Android.Bootstrap
{
    /// <summary>
    /// Loads MvvmCross's Color plugin at setup, which registers the NativeColor value converter that
    /// turns the core's MvxColor values into Android colours in the layouts.
    /// </summary>
    public class ColorPluginBootstrap : MvxPluginBootstrapAction<MvvmCross.Plugins.Color.PluginLoader>
    {
    }
}
