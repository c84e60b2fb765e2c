/*
 * Screen for editing partner search preferences. It inflates the shared preference layout and
 * replaces the list adapter with one that shows property items in the profile-item cell. It also
 * asks BaseFragment to show the Done button, which goes back when pressed in MainActivity.
 */
using Android.OS;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Android.Controls;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Preference;
using Android.Views;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Binding.Droid.BindingContext;
using Android.Runtime;

namespace CyviRio.Android.Views
{
	[MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("UserPartnerSearchPreferenceFragment")]
    public class UserPartnerSearchPreferenceFragment : BaseFragment<EditUserPartnerPreferencesViewModel>
	{
		/// <summary>
		/// Makes BaseFragment.OnResume show Done in MainActivity and wire it to the back action.
		/// </summary>
		protected override bool ShowDoneButton => true;
		
		protected override int FragmentLayoutId => Resource.Layout.Fragment_Preference;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

            MvxListView mvxListView = view.FindViewById<MvxListView>(Resource.Id.mvxListView);
            // The adapter reuses the fragment's binding context, so rows bind against the same
            // data.
            mvxListView.Adapter = new UserPartnerSearchPreferenceAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);

			return view;
		}
	}

    public class UserPartnerSearchPreferenceAdapter : MvxAdapter
    {
        public UserPartnerSearchPreferenceAdapter(global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// Property items get view type 0 and everything else type 1, so recycled views of one kind
        /// are not handed to the other.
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
        /// Non-property items keep the templateId chosen by the base adapter.
        /// </summary>
        protected override global::Android.Views.View GetBindableView (global::Android.Views.View convertView, object source, global::Android.Views.ViewGroup parent, int templateId) {
            if (source is CyviRio.Core.ViewModels.Profile.IPropertyViewModel) {
                templateId = Resource.Layout.Cell_ProfileItem;
            }

            return base.GetBindableView(convertView, source, parent, templateId);
        }
    }

}
