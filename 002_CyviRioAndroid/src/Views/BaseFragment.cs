/*
 * Base for the app's fragments. On view creation it inflates the subclass's layout with bindings
 * and records the view model as the navigation service's current one; for BaseViewModel-backed
 * screens it also binds a progress indicator to IsBusy. On every resume it pushes screen state
 * into the host activity's view model. Under MainActivity that is the Done button, the main-screen
 * flag and the title; under SettingsActivity it is the title and an optional custom menu action.
 * Subclasses supply the layout through FragmentLayoutId and turn on the Done button through
 * ShowDoneButton.
 */
using System;

using Android.OS;

using MvvmCross.Droid.Shared.Attributes;
using CyviRio.Core.ViewModels;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.BindingContext;
using CyviRio.Android.Controls;
using MvvmCross.Plugins.Visibility;
using CyviRio.Core.Service;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using System.Linq.Expressions;
using CyviRio.Android.Converters;
using CyviRio.Core.Attributes;
using MvvmCross.Droid.Support.V4;

namespace CyviRio.Android.Views
{
    public abstract class BaseFragment<TViewModel> : MvxFragment<TViewModel> where TViewModel : class, IMvxViewModel
    {
        /// <summary>
        /// Created and bound in OnCreateView when the view model is a BaseViewModel; it stays null
        /// otherwise.
        /// </summary>
        BindableProgress _bindableProgress;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            base.OnCreateView(inflater, container, savedInstanceState);
			// The view returned by the base call is discarded. This binding-aware inflation of
			// FragmentLayoutId is what the fragment shows, so its bindings resolve against
			// ViewModel.
			var view = this.BindingInflate(FragmentLayoutId, null);

			var navigationService = Mvx.Resolve<INavigationService>();
            // Runs every time the view is created, so recreating a fragment's view makes its view
            // model current again. A view model that is not an MvxViewModel is recorded as null.
            navigationService.CurrentViewModel = ViewModel as MvxViewModel;

            if (ViewModel is BaseViewModel)
			{
                _bindableProgress = new BindableProgress(Activity);

                var bindingSet = this.CreateBindingSet<BaseFragment<TViewModel>, BaseViewModel>();
                bindingSet.Bind(_bindableProgress).For(p => p.Visible).To(vm => vm.IsBusy);
                bindingSet.Apply();
            }

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();

			//if fragment is in Activity instance of MainActivity(participates in reseting backstack), then Done button can be visible
			//also set back click to reseting backstack

			if (Activity is MainActivity)
			{
				var activity = Activity as MainActivity;

				// Pressing Done goes through the activity's own back handling, so it leaves the
				// screen just as the back key would.
				if (ShowDoneButton)
				{
					activity.ViewModel.DoneVisibility = true;
					activity.ViewModel.OnDone = new Action(() =>
						{
							activity.OnBackPressed();
						});
				}
				else
				{
					activity.ViewModel.DoneVisibility = false;
					activity.ViewModel.OnDone = null;
				}

				// GetType() is the concrete subclass, so the flag is true for fragments marked
				// with ResetBackStackAttribute, such as the profile screens.
				activity.ViewModel.IsMainScreen = ResetBackStackAttribute.HasAttribute(GetType());
				activity.ViewModel.ToolbarTitle = (ViewModel as BaseViewModel)?.Title;
			}

			if (Activity is SettingsActivity)
			{
				var activity = Activity as SettingsActivity;
                activity.ViewModel.ToolbarTitle = (ViewModel as BaseViewModel)?.Title;
				// Screens without a custom action clear the menu action, so an action set by a
				// previous screen is not left active.
				if (ViewModel is CyviRio.Core.ViewModels.Interfaces.IViewModelWithCustomAction)
				{
					var viewModel = ViewModel as CyviRio.Core.ViewModels.Interfaces.IViewModelWithCustomAction;
					activity.ViewModel.CustomActionText = viewModel.CustomMenuActionText;
					activity.ViewModel.CustomMenuAction = viewModel.CustomMenuAction;
				}
				else
				{
                    activity.ViewModel.CustomMenuAction = null;
				}
			}
		}

		/// <summary>
		/// Layout resource inflated with bindings in OnCreateView.
		/// </summary>
		protected abstract int FragmentLayoutId { get; }

        /// <summary>
        /// Overridden to true by screens that want the Done button when hosted in MainActivity.
        /// </summary>
        protected virtual bool ShowDoneButton => false;
	}
}
