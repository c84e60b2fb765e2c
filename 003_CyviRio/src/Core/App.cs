/*
 * This is the MvvmCross startup. It registers the navigation and unit providers as singletons,
 * then registers each creatable type whose name ends in "Service" as a lazy singleton under its
 * interfaces. Finally it starts the app at IntroViewModel.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Plugins.Messenger;
using CyviRio.Core.Navigation;
using CyviRio.Core.Unit;

namespace CyviRio.Core
{
    public class App : MvxApplication
	{
		public override void Initialize ()
		{
            Mvx.RegisterSingleton(new NavigationRequestProvider());
            Mvx.RegisterSingleton(new UnitProvider());
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            RegisterAppStart<ViewModels.IntroViewModel> ();
		}

	}
}
