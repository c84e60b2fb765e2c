using MvvmCross.Platform.Plugins;

namespace CyviRio.Android.Bootstrap
{
    /// <summary>
    /// Loads MvvmCross's Messenger plugin at setup, which registers the IMvxMessenger the core
    /// resolves.
    /// </summary>
    public class MessengerPluginBootstrap : MvxPluginBootstrapAction<MvvmCross.Plugins.Messenger.PluginLoader>
    {
    }
}
