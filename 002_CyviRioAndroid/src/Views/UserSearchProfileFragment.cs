/*
 * Search-profile screen hosted under MainScreenViewModel. It installs an adapter that chooses
 * among icon-property, plain-property, header and place-type cells. On each resume it publishes a
 * NavigateToDifferentSection message selecting the right tab, the counterpart of the profile
 * screen's left tab. The ResetBackStack attribute lets BaseFragment treat it as a main screen in
 * MainActivity.
 */
using Android.OS;

using Android.Views;
using Android.Runtime;
using CyviRio.Android.Controls;
using CyviRio.Core.Attributes;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Support.V4;
using CyviRio.Core.Messages;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace CyviRio.Android.Views
{
	[ResetBackStackAttribute]
	[MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
	[Register("UserSearchProfileFragment")]
	public class UserSearchProfileFragment : BaseFragment<UserSearchProfileViewModel>
	{
		protected override int FragmentLayoutId => Resource.Layout.Fragment_Preference;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

            MvxListView mvxListView = view.FindViewById<MvxListView>(Resource.Id.mvxListView);
            // The adapter shares the fragment's binding context, so rows bind against the same
            // view model data.
            mvxListView.Adapter = new UserSearchProfileAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);

			return view;
		}

        public override void OnResume()
        {
            base.OnResume();
            // Sent every time the screen resumes, so the section selection follows this screen.
            Mvx.Resolve<IMvxMessenger>().Publish<NavigateToDifferentSection>(new NavigateToDifferentSection(this, SelectedTab.Right));
        }
	}


    public class UserSearchProfileAdapter : MvxAdapter
    {
        public UserSearchProfileAdapter(global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// BasePropertyWithIconViewModel is tested before BasePropertyViewModel, so an item
        /// matching both gets type 0. Returned types run from 0 to 3, within ViewTypeCount.
        /// </summary>
        public override int GetItemViewType (int position)
        {
            var item = this.GetRawItem (position);
            if (item is BasePropertyWithIconViewModel)
                return 0;
            else if (item is BasePropertyViewModel)
                return 1;
            else if (item is DateLocationHeaderViewModel)
                return 2;
            else
                return 3;
        }

        /// <summary>
        /// Four view types, matching the values 0 to 3 from GetItemViewType.
        /// </summary>
        public override int ViewTypeCount {
            get {
                return 4;
            }
        }

        /// <summary>
        /// Uses the same check order as GetItemViewType, so an item matching both property types
        /// gets the icon cell. Place-type items get Cell_List__Place_Type, and anything else keeps
        /// the templateId passed in.
        /// </summary>
        protected override global::Android.Views.View GetBindableView (global::Android.Views.View convertView, object source, global::Android.Views.ViewGroup parent, int templateId) {
            if (source is BasePropertyWithIconViewModel) {
                templateId = Resource.Layout.Cell_ProfileItem_With_Icon;
            }
            else if (source is BasePropertyViewModel) {
                templateId = Resource.Layout.Cell_ProfileItem;
            }
            else if (source is DateLocationHeaderViewModel)
            {
                templateId = Resource.Layout.Cell_Header;
            }
            else if (source is CyviRio.Core.ViewModels.Place.PlaceTypeItemViewModel)
            {
                templateId = Resource.Layout.Cell_List__Place_Type;
            }
            return base.GetBindableView(convertView, source, parent, templateId);
        }
    }

}
