/*
 * Common base for the app's view models. On construction it resolves the navigation, messenger and
 * dialog services from the Mvx container for subclasses. It also adds an overridable Title, an
 * IsBusy flag that notifies bindings, and CloseMe so a view model can close itself.
 */
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;
using CyviRio.Core.Service;
using MvvmCross.Localization;
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;
using MvvmCross.Core.Navigation;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Core.ViewModels
{
    public class BaseViewModel : MvxViewModel
    {
        protected  IMvxNavigationService navigation;
        protected IMvxMessenger messenger;
        protected IDialogService dialogService;
        /// <summary>
        /// These services must already be registered in the container before any subclass is
        /// constructed.
        /// </summary>
        public BaseViewModel()
        {
            navigation = Mvx.Resolve<IMvxNavigationService>();
            messenger = Mvx.Resolve<IMvxMessenger>();
            dialogService = Mvx.Resolve<IDialogService>();
        }

        public virtual string Title => null;



        private bool _isBusy = false;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public void CloseMe()
        {
            Close(this);
        }
    }
}
