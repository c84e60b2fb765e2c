using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace CyviRio.Android.Infractructure
{
    public class AppService : IAppService
    {
        public string AppDirectory
        {
            // The system data directory, not this app's private directory.
            get { return global::Android.OS.Environment.DataDirectory.AbsolutePath; }
        }

        public string AppVersion
        {
            get
            {
                // Needs a current top activity; it throws if no activity is showing.
                var currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

                return currentActivity.PackageManager
                    .GetPackageInfo(currentActivity.PackageName, 0).VersionName;
            }
        }
    }
}
