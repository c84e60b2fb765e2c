using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRio.Core.Helpers;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Messages;
using CyviRio.Core.Navigation;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Core.ViewModels.Profile
{
    /// <summary>
    /// The profile wizard: the fields already answered, then the picker of the current step. Each
    /// picker's Continue stores its value and moves to the next step; past the last one the service
    /// reports the profile complete and the wizard hands over to the main screen.
    /// </summary>
    public class UserProfileCreatorViewModel : BaseViewModel
    {
        private readonly CreatorHelper creatorHelper = new CreatorHelper();

        /// <summary>
        /// Kept in a field, because the messenger drops the subscription once the token is
        /// collected.
        /// </summary>
        private readonly MvxSubscriptionToken _profileChangedToken;

        private List<MvxViewModel> _items;
        public List<MvxViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public UserProfileCreatorViewModel()
        {
            _profileChangedToken = messenger.Subscribe<ProfileChangedMessage>(message =>
            {
                if (!message.IsComplete) return;
                Mvx.Resolve<IAnalyticService>().ReportWizardCompleted();
                NavigationToMainHelper.Navigate(navigation);
                Close(this);
            });
        }

        public override Task Initialize()
        {
            ShowStep(CreatorHelper.CurrentStep);
            return base.Initialize();
        }

        private void ShowStep(int step)
        {
            CreatorHelper.CurrentStep = step;
            var items = creatorHelper.GetCreatorViewModels(step);
            if (items.LastOrDefault() is BasePickerViewModel picker)
            {
                var storeValue = picker.OnContinue;
                picker.OnContinue = model =>
                {
                    storeValue?.Invoke(model);
                    ShowStep(step + 1);
                };
            }
            Items = items;
        }
    }
}
