/*
 * Shows the first intro page as a fragment bound to Intro0ViewModel, in the intro activity's
 * content frame, and adds it to the back stack.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(IntroViewModel), Resource.Id.content_frame, true)]
    [Register("Intro0Fragment")]
    public class Intro0Fragment : BaseFragment<Intro0ViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_intro_0;
        
        #endregion
    }
}
