// Stand-in for MvvmCross 5.x's view model layer (MvvmCross.Core.ViewModels): the application and its
// app start, view models with property change notification and their life cycle, and commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Core.ViewModels
{
    public abstract class MvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected IEnumerable<Type> CreatableTypes() => GetType().Assembly.CreatableTypes();

        /// <summary>The platform resolves IMvxAppStart and starts it once its setup is done.</summary>
        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start() => Mvx.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
    }

    public interface IMvxViewModel
    {
        Task Initialize();
        void ViewAppearing();
        void ViewAppeared();
        void ViewDisappearing();
        void ViewDisappeared();
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        Task Initialize(TParameter parameter);
    }

    public interface IMvxViewModel<TParameter, TResult> : IMvxViewModel<TParameter>
    {
    }

    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);

        /// <summary>
        /// Raises the event at once on the calling thread, while MvvmCross by default dispatches it
        /// to the UI thread.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public void RaiseAllPropertiesChanged() => RaisePropertyChanged(string.Empty);

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual Task Initialize() => Task.CompletedTask;

        public virtual void ViewAppearing()
        {
        }

        public virtual void ViewAppeared()
        {
        }

        public virtual void ViewDisappearing()
        {
        }

        public virtual void ViewDisappeared()
        {
        }

        /// <summary>
        /// Returns true whatever the navigation does; MvvmCross returns what its view dispatcher
        /// reports, here and in Close.
        /// </summary>
        protected bool ShowViewModel<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
            return true;
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            Mvx.Resolve<IMvxNavigationService>().Close(viewModel);
            return true;
        }
    }

    public abstract class MvxViewModel<TParameter> : MvxViewModel, IMvxViewModel<TParameter>
    {
        public virtual Task Initialize(TParameter parameter) => Task.CompletedTask;
    }

    public abstract class MvxViewModel<TParameter, TResult> : MvxViewModel<TParameter>, IMvxViewModel<TParameter, TResult>
    {
        /// <summary>Closes this view model and hands the result to whoever navigated to it.</summary>
        public virtual Task<bool> Close(TResult result)
            => Mvx.Resolve<IMvxNavigationService>().Close(this, result);
    }

    public interface IMvxCommand : ICommand
    {
        void Execute();
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
    }

    public class MvxCommand<T> : IMvxCommand
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Handlers are dropped and CanExecute is always true; MvvmCross takes an optional
        /// canExecute function and raises this event on RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute?.Invoke(parameter is T typed ? typed : default);

        public void Execute() => Execute(null);
    }

    public class MvxCommand : MvxCommand<object>
    {
        /// <summary>A null action gives a command that does nothing.</summary>
        public MvxCommand(Action execute) : base(execute == null ? null : new Action<object>(_ => execute()))
        {
        }
    }

    /// <summary>
    /// Runs may overlap here; MvvmCross's async command by default blocks concurrent runs, with
    /// CanExecute false until one ends.
    /// </summary>
    public class MvxAsyncCommand<T> : MvxCommand<T>, IMvxAsyncCommand
    {
        /// <summary>Execute starts the task and returns; a failure is written to the console.</summary>
        public MvxAsyncCommand(Func<T, Task> execute) : base(p => Run(() => execute(p)))
        {
        }

        private static async void Run(Func<Task> task)
        {
            try
            {
                await task();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommand<object>
    {
        public MvxAsyncCommand(Func<Task> execute) : base(_ => execute())
        {
        }
    }
}
