/*
 * Chooses the first main screen from the pending request held by the resolved
 * NavigationRequestProvider. No request goes to search, a profile request goes to profile editing,
 * and every other request goes to the user search profile.
 */
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Navigation
{
    public class NavigationToMainHelper
    {
        public static void Navigate(IMvxNavigationService navigationService)
        {
            // Resolved from the Mvx container, so the provider must be registered before this
            // runs, and the helper sees the same instance that set the request.
            var navigationRequestProvider = Mvx.Resolve<NavigationRequestProvider>();
            switch (navigationRequestProvider.NavigationRequest)
            {
                case NavigationRequest.None:
                    navigationService.Navigate<SearchViewModel>();
                    break;
                case NavigationRequest.Profile:
                    navigationService.Navigate<EditProfileViewModel>();
                    // Only the Profile request is consumed here. Any other pending value stays set
                    // after navigation.
                    navigationRequestProvider.Clear();
                    break;
                default:
                    navigationService.Navigate<UserSearchProfileViewModel>();
                    break;
            }
        }
    }
}
