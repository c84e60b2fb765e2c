/*
 * Profile editing screen hosted under MainScreenViewModel. It replaces the list's adapter with one
 * that shows a profile header cell and property cells. On each resume it publishes a
 * NavigateToDifferentSection message selecting the left tab. The ResetBackStack attribute lets
 * BaseFragment treat it as a main screen in MainActivity.
 */
using Android.OS;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using Newtonsoft.Json;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;

using Android.App;
using Android.Views.InputMethods;
using Android.Support.V7.App;
using Android.Views;
using Android.Runtime;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Android.Controls;
using CyviRio.Core.Attributes;
using MvvmCross.Binding.Droid.Views;
using CyviRio.Android.Binding.Holders;
using CyviRio.Core.ViewModels.Preference;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Android.Converters;
using CyviRio.Core.Messages;
using MvvmCross.Binding.Droid.BindingContext;
using CyviRio.Core.ViewModels.Profile;
using CyviRio.Core.ViewModels.Main;

namespace CyviRio.Android.Views
{
    [ResetBackStackAttribute]
	[MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("UserProfileFragment")]
	public class UserProfileFragment : BaseFragment<EditProfileViewModel>
	{
        protected override int FragmentLayoutId => Resource.Layout.Fragment_Preference;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            MvxListView mvxListView = view.FindViewById<MvxListView>(Resource.Id.mvxListView);
            // Rows bind through the fragment's own binding context.
            mvxListView.Adapter = new UserProfileAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);

            return view;
        }

		public override void OnResume()
		{
            base.OnResume();
            // Published on every resume, including a return from another screen, so listeners can
            // select the left section while this screen is showing.
            Mvx.Resolve<IMvxMessenger>().Publish<NavigateToDifferentSection>(new NavigateToDifferentSection(this, SelectedTab.Left));
		}
	}

    public class UserProfileAdapter : MvxAdapter
    {
        public UserProfileAdapter(global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// Property items get type 0; the header and any other item share type 1.
        /// </summary>
        public override int GetItemViewType (int position)
        {
            var item = this.GetRawItem (position);
            if (item is CyviRio.Core.ViewModels.Profile.IPropertyViewModel)
                return 0;
            else
                return 1;
        }

        public override int ViewTypeCount {
            get {
                return 2;
            }
        }

        /// <summary>
        /// Header rows use Cell_Header_Profile; items that are neither property nor header keep the
        /// template passed in.
        /// </summary>
        protected override global::Android.Views.View GetBindableView (global::Android.Views.View convertView, object source, global::Android.Views.ViewGroup parent, int templateId) {
            if (source is CyviRio.Core.ViewModels.Profile.IPropertyViewModel) {
                templateId = Resource.Layout.Cell_ProfileItem;
            }
            else if (source is CyviRio.Core.ViewModels.Profile.ProfileHeaderViewModel) {
                templateId = Resource.Layout.Cell_Header_Profile;
            }
            var view = base.GetBindableView(convertView, source, parent, templateId);
            return view;
        }
    }

}
