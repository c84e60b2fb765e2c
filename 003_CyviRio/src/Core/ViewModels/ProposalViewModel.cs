/*
 * Main proposal screen. Beyond the base class it adds a header title and a message chosen by date
 * status, plus a countdown for proposals awaiting confirmation. When the view appears for a
 * Proposed date, a one-second Rx timer counts down the seconds left until ConfirmTillUtc, and it
 * stops when the view disappears. Report follows the same picker-then-service flow as reject in
 * the base class.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Windows.Input;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Helpers;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Preference.Picker;
using MvvmCross.Core.ViewModels;
using System.Threading.Tasks;

namespace CyviRio.Core.ViewModels
{
	public class ProposalViewModel : ProposalBaseViewModel
	{

		private IDisposable timer;

		private int _secondsLeft;

		/// <summary>
		/// 125 seconds shows "02:05"; hours are not part of the format, so 3725 seconds also shows
		/// "02:05".
		/// </summary>
		public string CountDown => (TimeSpan.FromSeconds(SecondsLeft)).ToString("mm\\:ss");

		public int SecondsLeft
		{
			get { return _secondsLeft; }
			set
			{
				_secondsLeft = value;
				// Both properties are raised, so a binding to either updates on every tick.
				RaisePropertyChanged(() => SecondsLeft);
				RaisePropertyChanged(() => CountDown);
			}
		}

		public bool ShowAvatarWith2Images => MyDate.Status == DateStatus.Completed || MyDate.Status == DateStatus.Scheduled;

		public string DateHeaderTitle
		{
			get
			{
				switch (MyDate.Status)
				{
					case DateStatus.Proposed:
						return "Date Proposal";
					case DateStatus.Rejected:
						return "Date Rejected";
					case DateStatus.Expired:
						return "Date Proposal Expired";
					default:
						return "Your Date";
				}
			}
		}

		public bool ShowTimer => MyDate.Status == DateStatus.Proposed;

		public ProposalViewModel()
		{


		}

		public override void ViewAppearing()
		{
			base.ViewAppearing();

			if (MyDate.Status == DateStatus.Proposed)
			{
				var now = DateTime.UtcNow;
				// The cast truncates, so 90.7 seconds starts at 90; a deadline already past gives
				// a negative start, and the timer stops on its first tick.
				var seconds = (MyDate.ConfirmTillUtc - now).TotalSeconds;
				StartTimer((int)seconds);
				// Every status-derived property is raised so the view re-reads title, message and
				// timer visibility.
				this.RaiseAllPropertiesChanged();
			}
		}
		public void StartTimer(int seconds)
		{
			SecondsLeft = seconds;
			// Stopping first means a second call, such as on a later ViewAppearing, replaces the
			// running timer instead of adding another.
			StopTimer();
			// Observable.Interval ticks on the default Rx scheduler, so SecondsLeft changes and
			// their notifications arrive off the calling thread.
			timer = Observable.Interval(TimeSpan.FromSeconds(1)).Subscribe(x =>
			{
				SecondsLeft--;
				if (SecondsLeft <= 0)
				{
					StopTimer();
				}
			});
		}

		public void StopTimer()
		{
			if (timer != null)
			{
				timer.Dispose();
				timer = null;
			}
		}


		public string Message
		{
			get
			{
				switch (MyDate.Status)
				{
					case DateStatus.Expired:
						return "Date proposal has expired";
					case DateStatus.Rejected:
						return $"{DateProfile.Name} has rejected date";
					default:
						return null;
				}
			}
		}



		private MvxAsyncCommand _reportCommand;
		public ICommand ReportCommand => _reportCommand = _reportCommand ?? new MvxAsyncCommand(DoReportCommand);

		private async Task DoReportCommand()
		{
			var m = new SingleChoicePickerModel()
			{
				Options = Enum.GetNames(typeof(ReportReason)).ToList(),
				Title = "Report reason",
				ButtonLabel = "Report",
				PickerOptionFlags = PickerOption.LargeBottomButton | PickerOption.ButtonRed
			};

			m = await navigation.Navigate<SingleChoicePickerViewModel, BasePickerModel, BasePickerModel>(m) as SingleChoicePickerModel;

			if (m == null || !m.IsFilled()) return;


			IsBusy = true;
			ReportReason reason;
			Enum.TryParse(m.SelectedOption, out reason);

			ProfileService.ReportDate(MyDate.DateId, reason).Subscribe(o =>
			{
				IsBusy = false;
				Close(this);
			}, error =>
			{
				IsBusy = false;
				Console.WriteLine("cannot reject date");
				dialogService.Alert("Cannot report date", "Error", false, "OK");

			});
		}

		public override void ViewDisappearing()
		{
			// The timer is stopped before the base handles disappearance, so no ticks continue
			// once the screen is hidden.
			StopTimer();
			base.ViewDisappearing();
		}
	}
}
