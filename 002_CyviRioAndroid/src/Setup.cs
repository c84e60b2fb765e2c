using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Widget;
using CyviRio.Android.Binding.Holders;
using CyviRio.Android.Controls;
using CyviRio.Android.Infractructure;
using CyviRio.Android.Views.Custom;
using CyviRio.Core;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Presenter;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace CyviRio.Android
{
    /// <summary>
    /// Found by name by MvxAndroidSetupSingleton. Creates the core App and registers the Android
    /// classes the core resolves.
    /// </summary>
    public class Setup : MvxAppCompatSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        /// <summary>
        /// Registered before App.Initialize runs, so the core can resolve them from the start.
        /// </summary>
        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();
            Mvx.RegisterSingleton<IDialogService>(new DialogService());
            Mvx.RegisterSingleton<IAnalyticService>(new AnalyticService(ApplicationContext));
            Mvx.RegisterSingleton<IAppService>(new AppService());
            Mvx.RegisterSingleton<IDialPhoneNumber>(new DialPhoneNumber());
            Mvx.RegisterSingleton<IFacebookService>(new FacebookService());
            Mvx.RegisterSingleton<IFcmRegistrationTokenProvider>(new FcmRegistrationTokenProvider());
            Mvx.RegisterSingleton<IOpenLocationOnMap>(new OpenLocationOnMap());
            Mvx.RegisterSingleton<IAuthorizedPicasso>(new AuthorizedPicasso(ApplicationContext));
            Mvx.RegisterSingleton<IPictureCache>(new PictureCache());
            Mvx.RegisterSingleton<IExternalInteraction>(new ExternalInteraction());
        }

        /// <summary>
        /// Adds the layouts' ImageUrl target to the default and AppCompat ones.
        /// </summary>
        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            registry.RegisterCustomBindingFactory<ImageView>("ImageUrl", view => new ImageUrlTargetBinding(view));
        }

        /// <summary>
        /// The views are placed by their MvxFragment attributes in MvxCachingFragmentCompatActivity
        /// hosts, which the fragments presenter reads.
        /// </summary>
        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            var presenter = new DialogViewPresenter(AndroidViewAssemblies);
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            return presenter;
        }
    }

    /// <summary>
    /// Shows pickers as bottom sheets and the gallery as a dialog over the current activity; every
    /// other request goes the default way.
    /// </summary>
    public class DialogViewPresenter : MvxFragmentsPresenter
    {
        public DialogViewPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        public override void Show(MvxViewModelRequest request)
        {
            // The navigation service sends the view model it has already initialised with its
            // parameter; requests without one go the default way.
            var viewModel = (request as MvxViewModelInstanceRequest)?.ViewModelInstance;
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as global::Android.Support.V4.App.FragmentActivity;
            var picker = BottomSheetDialogFragmentFactory.CreateForViewModel(viewModel as BasePickerViewModel);

            if (picker != null)
                picker.Show(activity.SupportFragmentManager, null);
            else if (viewModel is GalleryViewModel)
                new GalleryView { ViewModel = viewModel as GalleryViewModel }.Show(activity.SupportFragmentManager, null);
            else
                base.Show(request);
        }
    }
}
