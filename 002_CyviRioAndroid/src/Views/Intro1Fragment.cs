/*
 * Shows the first intro page: a fragment that inflates Fragment_Intro_1 bound to Intro1ViewModel,
 * hosted in content_frame of the activity for IntroViewModel and added to the back stack.
 */
using Android.OS;
using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Core.ViewModels;
using Android.Views;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Support.V4;
using Android.Widget;
using Android.Graphics;
using Android.Runtime;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(IntroViewModel), Resource.Id.content_frame, true)]
    [Register("Intro1Fragment")]
    public class Intro1Fragment : BaseFragment<Intro1ViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.Fragment_Intro_1;
    }
}
