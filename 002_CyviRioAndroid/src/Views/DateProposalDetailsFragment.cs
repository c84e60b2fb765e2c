/*
 * Shows proposal details as a bound list with two row templates. The fragment gives the list view
 * a DateProposalDetailsAdapter. That adapter picks the option-item layout for IPropertyViewModel
 * items and the profile-header layout for ProfileHeaderViewModel items, so Android recycles each
 * kind of row separately.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Shared.Attributes;

namespace CyviRio.Android.Views
{
    [MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("DateProposalDetailsFragment")]
    public class DateProposalDetailsFragment : BaseFragment<ProposalDetailsViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.profile_detail_frame;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater,container,savedInstanceState);
            // Expects an MvxListView with the menu id in the layout. The adapter receives the
            // fragment's binding context so each row binds against its own item.
            var mvxListView = (MvxListView)root.FindViewById(Resource.Id.menu);
            mvxListView.Adapter = new DateProposalDetailsAdapter(this.Activity, (IMvxAndroidBindingContext)this.BindingContext);
            return root;
        }
    }

    public class DateProposalDetailsAdapter : MvxAdapter
    {
        private const int ProfileOptionItemResource = Resource.Layout.cell_profile_option_item;
        private const int ProfileHeaderResource = Resource.Layout.cell_profile_header;

        public DateProposalDetailsAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// Type 0 marks IPropertyViewModel rows and 1 marks all others. This matches ViewTypeCount
        /// of 2, so a convertView is only reused for a row of the same kind.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var item = GetRawItem(position);
            if (item is IPropertyViewModel)
                return 0;

            return 1;
        }

        public override int ViewTypeCount { get { return 2; } }

        /// <summary>
        /// Items that match neither type keep the templateId the base adapter passed in.
        /// </summary>
        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            if (source is IPropertyViewModel)
                templateId = ProfileOptionItemResource;
            else if (source is ProfileHeaderViewModel)
                templateId = ProfileHeaderResource;

            var view = base.GetBindableView(convertView, source, parent, templateId);
            return view;
        }
    }
}
