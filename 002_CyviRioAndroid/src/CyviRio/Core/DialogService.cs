/*
 * Shows Android alerts, confirmations, action sheets and toasts behind IDialogService. The dialog
 * methods resolve the current top activity from MvvmCross and build an AlertDialog on it, themed
 * with AlertDialogTheme. Alert and Confirm localize every string they show, and the button
 * callbacks run the caller's action or navigate.
 */
using CyviRio.Core.Infrastructure;
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;
using CyviRio.Android;
using CyviRio.Core.ViewModels;
using CyviRio.Core.Service;

namespace CyviRio.Core
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Shows each option's Text as a list item; the tapped index picks the Option at the same
        /// position, so item order follows the array. Title and texts are shown without localizing.
        /// </summary>
        public void ActionSheet(string title, params Option[] option)
        {
            var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            var activity = top.Activity;

            // Wrapping the activity in a ContextThemeWrapper applies AlertDialogTheme to the
            // dialog.
            var builder = new AlertDialog.Builder(new global::Android.Support.V7.View.ContextThemeWrapper(activity, Resource.Style.AlertDialogTheme));

            builder.SetTitle(title);

            builder.SetItems(option.Select(o => o.Text).ToArray(), (sender, args) => 
            {
                option[args.Which].Action();
            });

            builder.Create().Show();
        }


        public void Toast(string message)
        {
            var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            // Unlike the dialog methods, Toast returns quietly when there is no top activity, and
            // it shows through the application context.
            if (top?.Activity == null) return;
            var activity = top.Activity;

            global::Android.Widget.Toast.MakeText(activity.ApplicationContext, message, global::Android.Widget.ToastLength.Long).Show();
        }
        /// <summary>
        /// Any exception while building or showing the dialog is written to the console and
        /// swallowed, so the caller sees no error and no dialog.
        /// </summary>
        public void Alert(string message, string title,bool navigateToIntro,string okbtnText)
        {
            try
            {
                var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
                var activity = top.Activity;


                var builder = new AlertDialog.Builder(new global::Android.Support.V7.View.ContextThemeWrapper(activity, Resource.Style.AlertDialogTheme));

                builder.SetTitle(title.Localize());

                builder.SetMessage(message.Localize());

                builder.SetPositiveButton(okbtnText.Localize(), (sender, args) =>
                {
                    // Only when navigateToIntro is true does pressing the button open
                    // Intro1ViewModel; otherwise the button just closes the dialog.
                    if(navigateToIntro)
                        Mvx.Resolve<IMvxNavigationService>().Navigate<Intro1ViewModel>();
                });

                builder.Create().Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            


        }

        /// <summary>
        /// onConfirm may be null; the positive button then only closes the dialog.
        /// </summary>
        public void Confirm(string message, string title, Action onConfirm, string positiveText)
        {
            var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            var activity = top.Activity;


            var builder = new AlertDialog.Builder(new global::Android.Support.V7.View.ContextThemeWrapper(activity, Resource.Style.AlertDialogTheme));

            builder.SetTitle(title.Localize());
            builder.SetMessage(message.Localize());

            builder.SetPositiveButton(positiveText.Localize(), (sender, args) =>
            {
                onConfirm?.Invoke();

            });
            // The empty handler still lets Cancel close the dialog without running anything.
            builder.SetNegativeButton("Cancel".Localize(), (sender, args) =>
            {

            });
          
            builder.Create().Show();
        }

    }
    
}
