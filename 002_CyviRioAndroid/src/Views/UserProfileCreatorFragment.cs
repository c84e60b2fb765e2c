/*
 * Profile-creation screen whose list shows property rows and picker rows. While resumed, it
 * scrolls to the last row whenever a ProfileChangedMessage is published. CreatorAdapter inflates
 * each picker row from a shared title-with-picker cell, then fills the cell's container with
 * content for the picker kind: a number picker, a list or a three-option radio group. Each piece
 * of content is bound to that picker's view model. The ResetBackStack attribute lets BaseFragment
 * flag the screen as a main screen.
 */
using System;
using Android.OS;
using CyviRio.Core;
using CyviRio.Core.ViewModels;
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
using Android.Widget;
using MvvmCross.Binding.Droid.Views;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Binding.Droid.BindingContext;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Android.Converters;
using CyviRio.Core.Messages;
using CyviRio.Core.Service;
using MvvmCross.Platform.Core;

namespace CyviRio.Android.Views
{
    /// <summary>
    /// Read by BaseFragment.OnResume to set IsMainScreen when the host is MainActivity.
    /// </summary>
    [ResetBackStackAttribute]
    [MvxFragment(typeof(CreatorViewModel), Resource.Id.content_frame, true)]
    [Register("UserprofileCreatorFragment")]
    public class UserprofileCreatorFragment : BaseFragment<UserProfileCreatorViewModel>
    {
        /// <summary>
        /// Holds the messenger subscription made in OnResume; disposing it in OnPause ends the
        /// subscription.
        /// </summary>
        private MvxSubscriptionToken _profileChangeToken;
        /// <summary>
        /// The list found in OnCreateView, used by ScrollToBottom.
        /// </summary>
        MvxListView list;
        protected override int FragmentLayoutId => Resource.Layout.Fragment_Preference;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            list = view.FindViewById<MvxListView>(Resource.Id.mvxListView);

            list.Adapter = new CreatorAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);


            return view;
        }

        /// <summary>
        /// Selects the last row; for example, with 8 rows it selects position 7. An empty adapter
        /// yields position -1.
        /// </summary>
        void ScrollToBottom()
        {
            var old = list.Adapter.Count;
            list.SetSelection(old - 1);
        }

        public override void OnResume()
        {
            base.OnResume();

            var messenger = Mvx.Resolve<IMvxMessenger>();
            // Subscribed on each resume and disposed on each pause, so scrolling follows profile
            // changes just while the screen is visible.
            _profileChangeToken = messenger.Subscribe<ProfileChangedMessage>(message =>
            {
                ScrollToBottom();
            });

        }

        public override void OnPause()

        {
            base.OnPause();

            // Pairs with the subscription made in OnResume; the lifecycle's resume-then-pause
            // order means a token is present here.
            _profileChangeToken.Dispose();
        }
    }

    public class CreatorAdapter : MvxAdapter
    {
        public CreatorAdapter(global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// Returns 0 for property items and 1 for all others, picker rows included.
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
        /// Picks the row template and lets the base adapter inflate and bind it. For picker rows it
        /// then swaps in picker-specific content.
        /// </summary>
        protected override global::Android.Views.View GetBindableView (global::Android.Views.View convertView, object source, global::Android.Views.ViewGroup parent, int templateId) 
        {
            if (source is CyviRio.Core.ViewModels.Profile.IPropertyViewModel) {
                templateId = Resource.Layout.Cell_ProfileItem;
            } else if (source is CyviRio.Core.ViewModels.Preference.Picker.BasePickerViewModel) 
            {
                templateId = Resource.Layout.Cell_Title_With_Picker;
            }

            var view = base.GetBindableView(convertView, source, parent, templateId);


            if (source is CyviRio.Core.ViewModels.Preference.Picker.BasePickerViewModel) {

                if (source is IntPickerViewModel) 
                {
                    // A separate binding context with the picker as data context makes the
                    // inserted content bind to the picker's own properties. parent.Context must
                    // implement IMvxLayoutInflaterHolder for the cast to succeed.
                    var view2 = new MvxAndroidBindingContext(parent.Context, (IMvxLayoutInflaterHolder)parent.Context, source).BindingInflate(Resource.Layout.Content_NumberPicker, null);
                    global::Android.Widget.FrameLayout container3 = view.FindViewById<FrameLayout>(Resource.Id.profileItem_container);
                    // A recycled row may still hold content from an earlier picker, so the
                    // container is emptied before the new content is added.
                    container3.RemoveAllViews();
                    container3.AddView(view2);

                    NumberPicker numberPicker = view2.FindViewById<NumberPicker>(Resource.Id.numberPicker); ;
                    // Copies each new value from the number picker into the view model. A new
                    // handler is attached every time the row is built.
                    numberPicker.ValueChanged += (sender, args) =>
                    {
                        (source as IntPickerViewModel).Value = args.NewVal;
                    };

                }
                

                if (source is SingleChoicePickerViewModel) 
                {
                    var view2 = new MvxAndroidBindingContext(parent.Context, (IMvxLayoutInflaterHolder)parent.Context, source).BindingInflate(Resource.Layout.Content_ListView, null);
                    global::Android.Widget.FrameLayout container = view.FindViewById<FrameLayout>(Resource.Id.profileItem_container);
                    container.RemoveAllViews();
                    container.AddView(view2);

                }
                // The picker checks are independent ifs. Since each clears the container first, a
                // source matching more than one ends up showing the last match.
                if (source is TripleOptionRadioPickerViewModel) {

                    var view2 = new MvxAndroidBindingContext(parent.Context, (IMvxLayoutInflaterHolder)parent.Context, source).BindingInflate(Resource.Layout.Content_Radio_Picker, null);
                    global::Android.Widget.FrameLayout container = view.FindViewById<FrameLayout>(Resource.Id.profileItem_container);
                    container.RemoveAllViews();
                    container.AddView(view2);
                }

            }



            return view;
        }
    }


}
