// Stand-in for 002's Android views: the activities that host the screens (IntroActivity with its
// Facebook login, MainActivity, CreatorActivity, SettingsActivity, DateAcceptActivity with its payment
// sheet), what BaseFragment, the tab fragments and DatePlaceFragment (with its place picker) do when
// a screen shows, and the bottom sheets and gallery view over them. It prints each screen it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRio.Core;
using CyviRio.Core.Messages;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Calendar;
using CyviRio.Core.ViewModels.Datte.Place;
using CyviRio.Core.ViewModels.Facebook;
using CyviRio.Core.ViewModels.Interfaces;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Platform
{
    public class Presenter : IMvxViewPresenter, IPlaceProvider
    {
        /// <summary>The activity view model that hosts each screen, as the screens' fragments declare.</summary>
        private static readonly Dictionary<Type, Type> Hosts = new Dictionary<Type, Type>
        {
            [typeof(Intro0ViewModel)] = typeof(IntroViewModel),
            [typeof(Intro1ViewModel)] = typeof(IntroViewModel),
            [typeof(IntroLoginToFacebookViewModel)] = typeof(IntroViewModel),
            [typeof(IntroLoginInProgressViewModel)] = typeof(IntroViewModel),
            [typeof(Intro4ViewModel)] = typeof(IntroViewModel),
            [typeof(UserProfileCreatorViewModel)] = typeof(CreatorViewModel),
            [typeof(EditProfileViewModel)] = typeof(MainScreenViewModel),
            [typeof(SearchViewModel)] = typeof(MainScreenViewModel),
            [typeof(UserSearchProfileViewModel)] = typeof(MainScreenViewModel),
            [typeof(ProfilePicturesViewModel)] = typeof(MainScreenViewModel),
            [typeof(FacebookPhotoGalleryViewModel)] = typeof(MainScreenViewModel),
            [typeof(EditUserPartnerPreferencesViewModel)] = typeof(MainScreenViewModel),
            [typeof(DatePlaceViewModel)] = typeof(MainScreenViewModel),
            [typeof(CalendarPageViewModel)] = typeof(MainScreenViewModel),
            [typeof(ProposalViewModel)] = typeof(MainScreenViewModel),
            [typeof(ProposalDetailsViewModel)] = typeof(MainScreenViewModel),
            [typeof(SettingsViewModel)] = typeof(MainSettingsViewModel),
            [typeof(AccountSettingsViewModel)] = typeof(MainSettingsViewModel),
            [typeof(HistoryViewModel)] = typeof(MainSettingsViewModel),
            [typeof(ProposalAcceptViewModel)] = typeof(DateAcceptActivityViewModel),
            [typeof(DateAcceptedViewModel)] = typeof(DateAcceptActivityViewModel),
        };

        /// <summary>The screens whose fragments reset the back stack, which makes them main screens.</summary>
        private static readonly Type[] MainScreens =
            { typeof(EditProfileViewModel), typeof(SearchViewModel), typeof(UserSearchProfileViewModel) };

        private readonly FacebookService facebook;
        private readonly MvxNavigationService navigation;
        private readonly Dictionary<Type, IMvxViewModel> _activities = new Dictionary<Type, IMvxViewModel>();
        private readonly List<IMvxViewModel> _shown = new List<IMvxViewModel>();
        private readonly List<MvxSubscriptionToken> _tokens = new List<MvxSubscriptionToken>();
        private MvxSubscriptionToken _paymentSheetToken;

        public Presenter(FacebookService facebook, MvxNavigationService navigation)
        {
            this.facebook = facebook;
            this.navigation = navigation;
        }

        /// <summary>Every screen shown, once its activity is up; pickers and the gallery among them.</summary>
        public IReadOnlyList<IMvxViewModel> Shown
        {
            get { lock (_shown) return _shown.ToArray(); }
        }

        /// <summary>The address the place picker answers with next; null when the user leaves it without one.</summary>
        public (string Name, string Address, double Lat, double Lng)? NextPlace { get; set; }

        public TActivity Activity<TActivity>() where TActivity : class, IMvxViewModel
            => _activities.TryGetValue(typeof(TActivity), out var activity) ? (TActivity)activity : null;

        public void Show(IMvxViewModel viewModel)
        {
            Console.WriteLine($"screen: {viewModel.GetType().Name}");
            if (viewModel is IntroViewModel intro)
                StartIntroActivity(intro);
            else if (Hosts.TryGetValue(viewModel.GetType(), out var host) && host != CurrentActivity)
                StartActivity(host);
            if (viewModel is MvxViewModel screen)
                Mvx.Resolve<INavigationService>().CurrentViewModel = screen;
            Resume(viewModel);
            lock (_shown) _shown.Add(viewModel);
        }

        public void Close(IMvxViewModel viewModel)
        {
            Console.WriteLine($"closed: {viewModel.GetType().Name}");
            var top = navigation.Shown.LastOrDefault();
            if (top != null)
                Resume(top);
        }

        public void AddNewPlace(PlaceType placeType)
        {
            var datePlace = navigation.Shown.Last() as DatePlaceViewModel;
            if (NextPlace is { } place)
                datePlace.NewAddress(placeType, place.Name, place.Address, place.Lat, place.Lng);
            else
                datePlace.NewAddressCanceled(placeType);
        }

        /// <summary>
        /// The payment sheet: the user chooses a card when asked; a silent request gets the method
        /// chosen earlier in the run, and nothing when none was.
        /// </summary>
        public void StartPaymentSheet()
        {
            var messenger = Mvx.Resolve<IMvxMessenger>();
            var chosen = false;
            _paymentSheetToken = messenger.Subscribe<ChoosePaymentMethodMessage>(message =>
            {
                if (message.Silent && !chosen)
                    return;
                chosen = true;
                messenger.Publish(new PaymentNonceMessage(this, new BraintreeNonceWrapper
                {
                    Nonce = "nonce-" + Guid.NewGuid().ToString("N"),
                    NonceProvider = PaymentNonceProvider.CreditCard,
                    PaymentName = "Visa",
                    PaymentIconName = "visa_logo"
                }));
            }, MvxReference.Strong);
        }

        /// <summary>
        /// IntroActivity, the launcher, starts the app's activities anew: the Facebook login answers the
        /// view model, the login message starts it, and a user with no Facebook token sees the intro
        /// for new users.
        /// </summary>
        private void StartIntroActivity(IntroViewModel intro)
        {
            _tokens.ForEach(token => token.Dispose());
            _tokens.Clear();
            _activities.Clear();
            _activities[typeof(IntroViewModel)] = intro;
            _tokens.Add(Mvx.Resolve<IMvxMessenger>().Subscribe<LoginToFacebookMessage>(message =>
            {
                intro.ShowLoginInProgress();
                facebook.LogIn(token =>
                {
                    intro.OnUserIsLoggedToFacebook(token);
                    intro.ReportNewLogin();
                }, intro.OnFacebookLoginCancel, intro.OnFacebookLoginError);
            }, MvxReference.Strong));

            if (facebook.CurrentAccessToken == null)
                intro.ShowIntroForNewUser();
            else
                intro.OnUserIsLoggedToFacebook(facebook.CurrentAccessToken);
        }

        /// <summary>The activity on top: the host of the highest screen below the one being shown.</summary>
        private Type CurrentActivity => navigation.Shown.Reverse().Skip(1)
            .Select(screen => screen is IntroViewModel ? typeof(IntroViewModel) : Hosts.GetValueOrDefault(screen.GetType()))
            .FirstOrDefault(host => host != null);

        /// <summary>
        /// The fragments presenter starts a screen's host activity anew when another activity is on
        /// top; the one it replaces no longer gets messages.
        /// </summary>
        private void StartActivity(Type host)
        {
            var activity = (IMvxViewModel)MvxSimpleIoCContainer.Instance.IocConstruct(host);
            activity.Initialize();
            if (activity is IntroViewModel intro)
            {
                StartIntroActivity(intro);
                return;
            }
            _activities[host] = activity;
            Console.WriteLine($"activity: {host.Name}");
            var messenger = Mvx.Resolve<IMvxMessenger>();
            if (activity is MainScreenViewModel main)
            {
                _tokens.Add(messenger.Subscribe<NavigateBackMessage>(message =>
                {
                    if (message.Sender == main) Back();
                }, MvxReference.Strong));
                _tokens.Add(messenger.Subscribe<NavigateToDifferentSection>(message => main.CurrentTab = message.SelectedTab, MvxReference.Strong));
            }
            else if (activity is MainSettingsViewModel settings)
            {
                _tokens.Add(messenger.Subscribe<NavigateBackMessage>(message =>
                {
                    if (message.Sender == settings) Back();
                }, MvxReference.Strong));
            }
        }

        /// <summary>The back button: the top screen closes.</summary>
        public void Back()
        {
            var top = navigation.Shown.LastOrDefault();
            if (top != null)
                navigation.Close(top);
        }

        /// <summary>What the screen's fragment and its activity do each time the screen shows.</summary>
        private void Resume(IMvxViewModel viewModel)
        {
            if (!Hosts.TryGetValue(viewModel.GetType(), out var host))
                return;
            var title = (viewModel as BaseViewModel)?.Title;
            if (Activity<MainScreenViewModel>() is { } main && host == typeof(MainScreenViewModel))
            {
                main.IsMainScreen = MainScreens.Contains(viewModel.GetType());
                main.ToolbarTitle = title;
            }
            if (Activity<MainSettingsViewModel>() is { } settings && host == typeof(MainSettingsViewModel))
            {
                settings.ToolbarTitle = title;
                if (viewModel is IViewModelWithCustomAction custom)
                {
                    settings.CustomActionText = custom.CustomMenuActionText;
                    settings.CustomMenuAction = custom.CustomMenuAction;
                }
                else
                {
                    settings.CustomMenuAction = null;
                }
            }
            if (viewModel is DatePlaceViewModel datePlace)
                datePlace.PlaceProvider = this;
            if (viewModel is EditProfileViewModel || viewModel is UserSearchProfileViewModel)
                Mvx.Resolve<IMvxMessenger>().Publish(new NavigateToDifferentSection(this,
                    viewModel is EditProfileViewModel ? SelectedTab.Left : SelectedTab.Right));
        }
    }
}
