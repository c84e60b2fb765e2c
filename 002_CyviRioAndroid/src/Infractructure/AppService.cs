/*
 * Gives shared code two platform values: the app's private files path, and the version name read
 * from the package info of the current top activity resolved through MvvmCross.
 */
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace CyviRio.Android.Infractructure
{
    public class AppService : IAppService
    {
        public string AppDirectory
        {
            // This app's private files directory.
            get { return global::Android.App.Application.Context.FilesDir.AbsolutePath; }
        }

        public string AppVersion
        {
            get
            {
                // Needs MvvmCross to have a current top activity, because its PackageManager and
                // PackageName are used for the lookup.
                var currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

                return currentActivity.PackageManager
                    .GetPackageInfo(currentActivity.PackageName, 0).VersionName;
            }
        }
    }
}
