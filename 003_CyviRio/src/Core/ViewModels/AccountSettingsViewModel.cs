/*
 * Backs the account settings screen by reading and editing the UserProfile held by DataProvider.
 * Each switch setter writes into that profile and then calls SaveProfile on one shared
 * ProfileService. Sign-out and account removal both start with a confirm dialog. Both then clear
 * DataProvider, log out of Facebook and navigate to Intro0ViewModel. Removal does this only after
 * the server delete reports success. Labels are either fixed strings or keys passed through
 * Localize.
 */
using System;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;
using CyviRio.Core.Service;
using CyviRio.Communication.Contract.DataObjects;
using MvvmCross.Core.Navigation;

namespace CyviRio.Core.ViewModels
{
    public class AccountSettingsViewModel : BaseViewModel
    {
        public override string Title => "Account Settings";


        /// <summary>
        /// Re-read from DataProvider on every access, so the properties always act on whatever
        /// profile DataProvider holds at that moment.
        /// </summary>
        private UserProfile userProfile => DataProvider.UserProfile;



        private MvxCommand _signOutCommand;
        public ICommand SignOutCommand
        {
            get
            {
                // The command is created on first read and then reused, so repeated reads by
                // bindings get the same instance; the other commands follow this pattern.
                _signOutCommand = _signOutCommand ?? new MvxCommand(DoSignOutCommand);
                return _signOutCommand;
            }
        }

        private void DoSignOutCommand()
        {
            // The clean-up steps are the callback given to Confirm, so they run only if that
            // dialog invokes it.
            Mvx.Resolve<IDialogService>().Confirm("LogoutConfirmMsg".Localize(), "Confirm".Localize(), () =>
            {
                // Cached data is cleared before the Facebook logout and the navigation, so the
                // intro screen starts without the previous profile in DataProvider.
                DataProvider.DisposeAllData();
                Mvx.Resolve<IFacebookService>().Logout();
                Mvx.Resolve<IMvxNavigationService>().Navigate<Intro0ViewModel>();
            }, "Logout".Localize());
        }


        private MvxCommand _removeAccountCommand;
        public ICommand RemoveAccountCommand
        {
            get
            {
                _removeAccountCommand = _removeAccountCommand ?? new MvxCommand(DoRemoveAccountCommand);
                return _removeAccountCommand;
            }
        }

        /// <summary>
        /// Local data is disposed only once the server delete succeeds, so a failed delete leaves
        /// the user with cached data and logged in to Facebook.
        /// </summary>
        private void DoRemoveAccountCommand()
        {
            Mvx.Resolve<IDialogService>().Confirm("DeleteAccountConfirmMsg".Localize(), "Confirm".Localize(), async () =>
            {
                // A new ProfileService is created for this call rather than using the
                // profileService field; the awaited result is a plain success flag.
                var success = await new Communication.Service.ProfileService().DeleteUserProfile();
                if (!success)
                {
                    Mvx.Resolve<IDialogService>().Alert("CannotDeleteAccount".Localize(), "Error".Localize(), false, "OK");
                    return;
                }

                DataProvider.DisposeAllData();
                Mvx.Resolve<IFacebookService>().Logout();
                await Mvx.Resolve<IMvxNavigationService>().Navigate<Intro0ViewModel>();
            }, "DeleteAccount".Localize());
        }


        /// <summary>
        /// Example: a CurrentBalance of 15 formats as "15 $".
        /// </summary>
        public string AccountBalance => string.Format("{0} $", DataProvider.UserProfile.CurrentBalance);
        public string NewDateNotificationLabel => "New date";
        public string DateUpdatedNotificationLabel => "Date accept";
        public string DateReminderNotificationLabel => "Date reminder";
        /// <summary>
        /// Only this label is localized; the three notification labels above are fixed English
        /// text.
        /// </summary>
        public string ImperialUnitsSystemLabel => "ImperialUnitsSystem".Localize();

        /// <summary>
        /// Each notification switch maps to one bit of UserNotificationFlags; setting it ORs the
        /// bit in, clearing it ANDs with the complement, so the other bits are kept. A profile without
        /// flags counts as having none set.
        /// </summary>
        public bool NewDateNotification
        {
            get { return ((userProfile.UserNotificationFlags ?? 0) & UserNotificationFlags.NewDate) != 0; }
            set
            {
                if (value)
                    userProfile.UserNotificationFlags = (userProfile.UserNotificationFlags ?? 0) | UserNotificationFlags.NewDate;
                else
                    userProfile.UserNotificationFlags = (userProfile.UserNotificationFlags ?? 0) & ~UserNotificationFlags.NewDate;
                OnDataChanged();
            }
        }

        /// <summary>
        /// Unlike the notification switches, this maps straight to a bool on the profile, then
        /// saves the same way.
        /// </summary>
        public bool ImperialUnitsSystem
        {
            get { return userProfile.ImperialUnitsSystem; }
            set
            {
                userProfile.ImperialUnitsSystem = value;
                OnDataChanged();
            }
        }

        /// <summary>
        /// Same bit logic as NewDateNotification, on the DateUpdated bit. Example: flags holding
        /// NewDate and DateUpdated, set to false, keep only NewDate.
        /// </summary>
        public bool DateUpdatedNotification
        {
            get { return ((userProfile.UserNotificationFlags ?? 0) & UserNotificationFlags.DateUpdated) != 0; }
            set
            {
                if (value)
                    userProfile.UserNotificationFlags = (userProfile.UserNotificationFlags ?? 0) | UserNotificationFlags.DateUpdated;
                else
                    userProfile.UserNotificationFlags = (userProfile.UserNotificationFlags ?? 0) & ~UserNotificationFlags.DateUpdated;
                OnDataChanged();
            }
        }

        /// <summary>
        /// Same pattern for the DateReminder bit; a null flags field is read as 0, so turning on
        /// the first switch creates the flags value.
        /// </summary>
        public bool DateReminderNotification
        {
            get { return ((userProfile.UserNotificationFlags ?? 0) & UserNotificationFlags.DateReminder) != 0; }
            set
            {
                if (value)
                    userProfile.UserNotificationFlags = (userProfile.UserNotificationFlags ?? 0) | UserNotificationFlags.DateReminder;
                else
                    userProfile.UserNotificationFlags = (userProfile.UserNotificationFlags ?? 0) & ~UserNotificationFlags.DateReminder;
                OnDataChanged();
            }
        }

        /// <summary>
        /// Created when the view model is constructed and shared by every switch setter through
        /// OnDataChanged.
        /// </summary>
        private Communication.Service.ProfileService profileService = new Communication.Service.ProfileService();

        /// <summary>
        /// The call is not awaited, so the setter returns at once while the whole profile is saved.
        /// </summary>
        private void OnDataChanged()
        {
            profileService.SaveProfile();
        }
    }
}
