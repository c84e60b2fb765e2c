/*
 * Shows the date proposal screen in the main screen's content frame. On every resume its view
 * model raises change notifications for all properties, so the bindings read every value again on
 * return.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("DateProposalFragment")]
    public class DateProposalFragment : BaseFragment<ProposalViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_date_proposal;  
        public override void OnResume()
        {
            base.OnResume();
            ViewModel.RaiseAllPropertiesChanged();
        }

        #endregion
    }
}
