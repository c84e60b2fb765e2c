// Stand-in for MvvmCross 5.x's navigation service (MvvmCross.Core.Navigation): it builds the view
// model through the container, initialises it and shows it on a stack of screens, telling each view
// model when it appears and disappears as its view would; a platform presenter (MvvmCross.Core.Views)
// is told of each screen shown and closed.
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Core.Views
{
    public interface IMvxViewPresenter
    {
        void Show(IMvxViewModel viewModel);
        void Close(IMvxViewModel viewModel);
    }
}

namespace MvvmCross.Core.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;

        Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>;

        /// <summary>Completes with what the shown view model passes to Close(result).</summary>
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param)
            where TViewModel : IMvxViewModel<TParameter, TResult>;

        /// <summary>Closes a shown view model, as a back press closes the top one.</summary>
        Task<bool> Close(IMvxViewModel viewModel);

        Task<bool> Close<TResult>(IMvxViewModel viewModel, TResult result);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly List<IMvxViewModel> _shown = new List<IMvxViewModel>();
        private readonly Dictionary<IMvxViewModel, TaskCompletionSource<object>> _results =
            new Dictionary<IMvxViewModel, TaskCompletionSource<object>>();

        /// <summary>The screens shown, the top one last.</summary>
        public IReadOnlyList<IMvxViewModel> Shown
        {
            get { lock (_shown) return _shown.ToArray(); }
        }

        public async Task Navigate<TViewModel>() where TViewModel : IMvxViewModel
        {
            var viewModel = Mvx.IocConstruct<TViewModel>();
            await viewModel.Initialize();
            Show(viewModel);
        }

        public async Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
        {
            var viewModel = Mvx.IocConstruct<TViewModel>();
            await viewModel.Initialize(param);
            Show(viewModel);
        }

        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param)
            where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            var viewModel = Mvx.IocConstruct<TViewModel>();
            var result = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (_shown) _results[viewModel] = result;
            await viewModel.Initialize(param);
            Show(viewModel);
            return (TResult)await result.Task;
        }

        public Task<bool> Close(IMvxViewModel viewModel) => Close<object>(viewModel, null);

        /// <summary>
        /// Only the first close of a view model counts; the screen below the closed top one appears
        /// again.
        /// </summary>
        public Task<bool> Close<TResult>(IMvxViewModel viewModel, TResult result)
        {
            IMvxViewModel below = null;
            bool wasTop;
            lock (_shown)
            {
                if (_results.Remove(viewModel, out var completion))
                    completion.TrySetResult(result);
                var index = _shown.IndexOf(viewModel);
                if (index < 0)
                    return Task.FromResult(false);
                wasTop = index == _shown.Count - 1;
                _shown.RemoveAt(index);
                if (wasTop && _shown.Count > 0)
                    below = _shown[_shown.Count - 1];
            }

            if (wasTop)
            {
                viewModel.ViewDisappearing();
                viewModel.ViewDisappeared();
            }
            below?.ViewAppearing();
            below?.ViewAppeared();
            Presenter?.Close(viewModel);
            return Task.FromResult(true);
        }

        private void Show(IMvxViewModel viewModel)
        {
            IMvxViewModel previous;
            lock (_shown)
            {
                previous = _shown.Count > 0 ? _shown[_shown.Count - 1] : null;
                _shown.Add(viewModel);
            }

            previous?.ViewDisappearing();
            previous?.ViewDisappeared();
            viewModel.ViewAppearing();
            viewModel.ViewAppeared();
            Presenter?.Show(viewModel);
        }

        private static IMvxViewPresenter Presenter =>
            MvxSimpleIoCContainer.Instance.CanResolve(typeof(IMvxViewPresenter)) ? Mvx.Resolve<IMvxViewPresenter>() : null;
    }
}
