/*
 * Holds the current view model, with nothing beyond storing and returning it.
 */
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.Service
{
    public class NavigationService : INavigationService
    {
        public MvxViewModel CurrentViewModel
        {
            get;
            set;
        }

    }
}
