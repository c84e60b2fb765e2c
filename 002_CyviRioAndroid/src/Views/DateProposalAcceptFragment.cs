/*
 * Shows the date proposal accept screen as a fragment bound to ProposalAcceptViewModel. It is
 * placed in the date accept activity's content frame and added to the back stack.
 */
using Android.Runtime;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(DateAcceptActivityViewModel), Resource.Id.content_frame, true)]
    [Register("DateProposalAcceptFragment")]
    public class DateProposalAcceptFragment : BaseFragment<ProposalAcceptViewModel>
    {
        #region BaseFragment overrides

        protected override int FragmentLayoutId => Resource.Layout.fragment_date_proposal_accept;

        #endregion
    }
}
