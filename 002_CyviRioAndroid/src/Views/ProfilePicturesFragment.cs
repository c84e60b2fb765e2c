/*
 * Profile photos screen hosted under MainScreenViewModel. It asks the host activity to check
 * permissions before inflating and binding the layout.
 */
using Android.OS;

using Android.Views;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Android.Controls;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Binding.Droid.Views;
using Android.Runtime;

namespace CyviRio.Android.Views
{
	[MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
	[Register("ProfilePicturesFragment")]
	public class ProfilePicturesFragment : BaseFragment<ProfilePicturesViewModel>
	{
		protected override int FragmentLayoutId => Resource.Layout.Fragment_Photos;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			(Activity as MainActivity).CheckPermissions();
			// The permission check above runs first on every view creation and requires the host
			// to be MainActivity; the cast yields null otherwise.
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			return view;
		}
	}
}
