/*
 * Base class for the app's MvvmCross activities. Each subclass supplies a layout id, and this
 * class sets up the window, the toolbar and the shared navigation service on create. When a
 * fragment marked with ResetBackStackAttribute is about to be shown, it clears the fragment back
 * stack first. It finishes the activity on back when at most one fragment is stacked. On resume it
 * reports a place-picker request that is still flagged on the application object.
 */
using System;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using CyviRio.Android.Infractructure;
using CyviRio.Core;
using CyviRio.Core.Attributes;
using CyviRio.Core.Service;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Caching;
using MvvmCross.Droid.Support.V7.AppCompat;

namespace CyviRio.Android.Views
{
    public abstract class BaseActivity<TViewModel> : MvxCachingFragmentCompatActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        /// <summary>
        /// Layout resource passed to SetContentView in OnCreate; each subclass returns its own.
        /// </summary>
        protected abstract int ActivityLayoutId { get; }

        /// <summary>
        /// Looked up on every access, so it is null until SetContentView has inflated a layout
        /// containing the toolbar id.
        /// </summary>
        protected Toolbar Toolbar
        {
            get
            {
                return FindViewById<Toolbar>(Resource.Id.toolbar);
            }
        }

        public override void OnFragmentChanging(IMvxCachedFragmentInfo fragmentInfo, global::Android.Support.V4.App.FragmentTransaction transaction)
        {
            base.OnFragmentChanging(fragmentInfo, transaction);


            // Runs after the base has prepared the transaction. Popping with a null name and
            // PopBackStackInclusive removes every entry, so the incoming fragment becomes the only
            // one on the stack.
            if (ResetBackStackAttribute.HasAttribute(fragmentInfo.FragmentType))
            {
                SupportFragmentManager.PopBackStackImmediate(null, global::Android.Support.V4.App.FragmentManager.PopBackStackInclusive);
            }
        }

        public override void OnBackPressed()
        {
            try
            {
                // With one entry or none, a normal back press would pop the last fragment and
                // leave the frame blank, so the activity is finished instead. Exceptions from
                // either path are swallowed.
                if (SupportFragmentManager.BackStackEntryCount <= 1)
                {
                    Finish();
                }
                else
                {
                    base.OnBackPressed();
                }
            }catch(Exception)
            {

            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The window must draw system bar backgrounds and must not be translucent for
            // SetStatusBarColor to take effect.
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
           
            // SetStatusBarColor exists only from API 21, so older devices keep the theme's status
            // bar color.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.SetStatusBarColor(new global::Android.Graphics.Color(180, 13, 63));
            }
           

            // Registers this activity's view model as the current one with the shared navigation
            // service, before the layout is set.
            var nav = MvvmCross.Platform.Mvx.Resolve<INavigationService>();
            nav.CurrentViewModel = this.ViewModel as MvvmCross.Core.ViewModels.MvxViewModel;
            
            // Must come before SetSupportActionBar, because the Toolbar property finds its view in
            // the inflated layout.
            SetContentView(ActivityLayoutId);
            SetSupportActionBar(Toolbar);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // If the application's PlacePickerRequestSent flag is still true when an activity
            // resumes, the pick is treated as failed. The user sees a toast and the flag is reset
            // so it reports once. A GooglePlacePickerException is then sent to crash reporting,
            // and any error from reporting is ignored.
            if ((Application as CyviRioApplication).PlacePickerRequestSent)
            {
                MvvmCross.Platform.Mvx.Resolve<IDialogService>().Toast("Place picker failure");
                (Application as CyviRioApplication).PlacePickerRequestSent = false;
                try
                {
                    Firebase.Crash.FirebaseCrash.Report(new GooglePlacePickerException());
                }
                catch (Exception)
                {
                    System.Console.WriteLine();
                }
            }
           
        }
    }
}
