// Stand-in for 002's Setup (MvvmCross's Android setup): it starts the container, registers the
// phone's stand-ins and MvvmCross's own services, initialises the core's App, and starts the app.
// The start program and the tests both run the app through it.
using CyviRio.Core;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Service;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Platform
{
    public class Setup
    {
        public PlatformLog Log { get; } = new PlatformLog();
        public DialogService Dialogs { get; } = new DialogService();
        public FacebookService Facebook { get; } = new FacebookService();
        public FcmRegistrationTokenProvider Push { get; } = new FcmRegistrationTokenProvider();
        public MvxNavigationService Navigation { get; } = new MvxNavigationService();
        public Presenter Presenter { get; }

        /// <summary>The Facebook SDK may already hold the token of an earlier login.</summary>
        public Setup(string facebookAccessToken = null)
        {
            Facebook.CurrentAccessToken = facebookAccessToken;
            Presenter = new Presenter(Facebook, Navigation);
        }

        public void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            Mvx.RegisterSingleton<IMvxNavigationService>(Navigation);
            Mvx.RegisterSingleton<IMvxViewPresenter>(Presenter);

            Mvx.RegisterSingleton<IDialogService>(Dialogs);
            Mvx.RegisterSingleton<IAnalyticService>(new AnalyticService(Log));
            Mvx.RegisterSingleton<IAppService>(new AppService());
            Mvx.RegisterSingleton<IDialPhoneNumber>(new DialPhoneNumber(Log));
            Mvx.RegisterSingleton<IFacebookService>(Facebook);
            Mvx.RegisterSingleton<IFcmRegistrationTokenProvider>(Push);
            Mvx.RegisterSingleton<IOpenLocationOnMap>(new OpenLocationOnMap(Log));
            Mvx.RegisterSingleton<IPictureCache>(new PictureCache(Log));
            Mvx.RegisterSingleton<IExternalInteraction>(new ExternalInteraction(Log));

            new App().Initialize();
            Presenter.StartPaymentSheet();
        }

        /// <summary>Shows the app start, as the launcher activity does.</summary>
        public void Start() => Mvx.Resolve<IMvxAppStart>().Start();
    }
}
