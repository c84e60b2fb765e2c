/*
 * Shows an intro page as a fragment bound to Intro4ViewModel, in the intro activity's content
 * frame, and adds it to the back stack.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(IntroViewModel), Resource.Id.content_frame, true)]
    [Register("Intro4Fragment")]
    public class Intro4Fragment : BaseFragment<Intro4ViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_intro_4;
        
        #endregion
    }
}
