using System.Collections.Generic;
using System.Threading.Tasks;
using CyviRio.Core.Service;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels.Profile
{
    /// <summary>
    /// Left tab: the user's header, whose picture opens the user's pictures, then one row for each
    /// profile field. Each row saves the whole profile when its picker changes it.
    /// </summary>
    public class EditProfileViewModel : SingleTabViewModel
    {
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

        public override Task Initialize()
        {
            var userProfileService = new UserProfileService();
            Items = new List<MvxViewModel> { userProfileService.GetUserProfileHeader() };
            Items.AddRange(userProfileService.GetUserProfileForEdit());
            return base.Initialize();
        }
    }
}
