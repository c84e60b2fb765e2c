using MvvmCross.Platform.Plugins;

namespace CyviRio.Android.Bootstrap
{
    /// <summary>
    /// Loads MvvmCross's Visibility plugin at setup, which registers the Visibility and
    /// InvertedVisibility value converters the layouts bind with.
    /// </summary>
    public class VisibilityPluginBootstrap : MvxPluginBootstrapAction<MvvmCross.Plugins.Visibility.PluginLoader>
    {
    }
}
