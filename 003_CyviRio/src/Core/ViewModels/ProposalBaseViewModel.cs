/*
 * Base for screens showing one date proposal: it reads the current date and the other user's
 * profile from DataProvider and exposes them as display strings, visibility flags and commands.
 * The status of MyDate decides which buttons show and what the accept, reject and details commands
 * do. Reject and close go through ProfileService observables, setting IsBusy around the call,
 * closing this view model on success and alerting on error.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using CyviRio.Communication.Contract.DataObjects;
using MvvmCross.Core.ViewModels;
using System.Threading.Tasks;
using MvvmCross.Platform;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Helpers;
using CyviRio.Core.Infrastructure;
using CyviRio.Communication.Service;
using CyviRio.Core.ViewModels.Picker;
using CyviRio.Core.ViewModels.Preference.Picker;

namespace CyviRio.Core.ViewModels
{
	public abstract class ProposalBaseViewModel : BaseViewModel
	{
		protected const string ApiBaseUrl = "https://api.dating-service.example";

		/// <summary>
		/// Both read through to DataProvider on every access, so derived properties reflect
		/// whichever date is current when they are read.
		/// </summary>
		protected UserProfile DateProfile => DataProvider.DateProfile;
		protected MyDate MyDate => DataProvider.MyDate;
		public int? Age => DateProfile?.Age;
		/// <summary>
		/// A name "A" with age 30 gives "A|30"; with no profile the result is just "|".
		/// </summary>
		public string Name => $"{DateProfile?.Name}|{Age}";
		public string ImageUrl => $"{ApiBaseUrl}/api/userprofile/profileimage/{MyDate.DateUserId}";
		public string MyImageUrl => $"{ApiBaseUrl}/api/userprofile/profileimage";
		public bool ShowRating => MyDate.Status == DateStatus.Completed;
		public string RatingReasonLabel => "RatingReasonDesc";
		private double _rating;
		public double Rating
		{
			get { return _rating; }
			set
			{
				_rating = value;
				// DoAcceptCommand reads Rating to block closing a completed date rated below 1.
				RaisePropertyChanged(() => Rating);
			}
		}

		protected string[] PhotoUrls
		{
			get
			{
				// A null container, null list or empty list falls back to the single profile image
				// URL; otherwise DatePhotos.PhotoUrls builds the list from the date user id.
				if (DataProvider.DatePhotos?.Photos == null || !DataProvider.DatePhotos.Photos.Any())
				{
					return new[] { $"{ApiBaseUrl}/api/userprofile/profileimage/{MyDate.DateUserId}" };
				}
				return DataProvider.DatePhotos.PhotoUrls(MyDate.DateUserId.ToString());

			}
		}
		/// <summary>
		/// MatchRating 87 gives "87%"; with no date this yields just "%".
		/// </summary>
		public string MatchRating => MyDate?.MatchRating + "%";
		public string Address => MyDate?.Where?.Address;
		public string Place => MyDate?.Where?.Name;
		/// <summary>
		/// Full weekday name, full month name, day without a leading zero and 24-hour time, with
		/// names from the current culture.
		/// </summary>
		public string When => MyDate.When.ToString("dddd, MMMM d, HH:mm");
		/// <summary>
		/// Lists every flag set in Purpose, localized and comma-separated, in enum value order. The
		/// zero-valued None is skipped, since HasFlag of zero is always true.
		/// </summary>
		public string Purpose
		{
			get
			{
				var purposes = "";

				foreach (var flag in Enum.GetValues(MyDate.Purpose.GetType()))
				{
					if (Convert.ToInt32(flag) != 0 && MyDate.Purpose.HasFlag((Enum)flag))
					{
						purposes += String.IsNullOrEmpty(purposes)
							? ((Enum)flag).ToString().Localize()
							: $", {((Enum)flag).ToString().Localize()}";
					}

				}
				return purposes;
			}
		}
		public string Paying => MyDate.PayForDate;

		private MvxCommand _clickContactCommand;
		public ICommand ClickContactCommand => _clickContactCommand = _clickContactCommand ?? new MvxCommand(DoClickContactCommand);

		private void DoClickContactCommand()
		{
			// Dialing only happens while scheduled or completed; when DateUserContact is null,
			// Contact is the fixed fallback text and that is what gets dialed.
			if (ShowContact)
			{
				Mvx.Resolve<IDialPhoneNumber>().Dial(Contact);
			}

		}

		public string Contact => MyDate.DateUserContact ?? "ContactWillBeOneHourBeforeDate";

		public bool ShowContact => MyDate.Status == DateStatus.Scheduled || MyDate.Status == DateStatus.Completed;

		public bool BottomMenuVisible => false;

		private MvxCommand _detailsCommand;
		public ICommand DetailsCommand => _detailsCommand = _detailsCommand ?? new MvxCommand(DoDetailsCommand);

		private void DoDetailsCommand()
		{
			// A rejected date never opens the details screen.
			if (MyDate.Status != DateStatus.Rejected)
				navigation.Navigate<ProposalDetailsViewModel>();
		}

		protected ProfileService ProfileService = new ProfileService();


		private MvxAsyncCommand _rejectCommand;
		public IMvxAsyncCommand RejectCommand => _rejectCommand = _rejectCommand ?? new MvxAsyncCommand(DoRejectCommand);

		private async Task DoRejectCommand()
		{
			var m = new SingleChoicePickerModel()
			{
				Options = Enum.GetNames(typeof(RejectReason)).ToList(),
				Title = "Reject reason",
				PickerOptionFlags = PickerOption.LargeBottomButton | PickerOption.ButtonRed,
				ButtonLabel = "Reject"
			};

			// A result that is not a SingleChoicePickerModel becomes null, and a null or unfilled
			// result returns without calling the service.
			m = await navigation.Navigate<SingleChoicePickerViewModel, BasePickerModel, BasePickerModel>(m) as SingleChoicePickerModel;

			if (m == null || !m.IsFilled()) return;


			// IsBusy is set before subscribing and cleared in both the success and error
			// callbacks.
			IsBusy = true;
			RejectReason reason;
			// An unparsed option leaves reason at the enum default, which is still sent.
			Enum.TryParse(m.SelectedOption, out reason);

			ProfileService.RejectDate(MyDate.DateId, reason).Subscribe(o =>
			{
				IsBusy = false;
				Close(this);
			}, error =>
			{
				IsBusy = false;
				Console.WriteLine("cannot reject date");
				dialogService.Alert("Cannot reject date", "Error", false, "OK");

			});
		}

		private MvxCommand _acceptCommand;
		public ICommand AcceptCommand => _acceptCommand = _acceptCommand ?? new MvxCommand(DoAcceptCommand);
		/// <summary>
		/// A proposed date opens the accept screen; a completed date with Rating under 1 only
		/// alerts; anything else is closed through CloseDate. For a completed date, Rating 0.5
		/// alerts while Rating 3 closes.
		/// </summary>
		private void DoAcceptCommand()
		{
			if (MyDate.Status == DateStatus.Proposed)
			{
				navigation.Navigate<ProposalAcceptViewModel>();
			}
			else if(MyDate.Status == DateStatus.Completed && Rating < 1)
			{
				dialogService.Alert("Rate date to start new searching", "Rate", false, "OK");
			}
			else
			{
				IsBusy = true;
				ProfileService.CloseDate(MyDate.DateId).Subscribe(o =>
				{
					IsBusy = false;
					Close(this);
				}, error =>
				{
					IsBusy = false;
					Console.WriteLine("cannot close date");
					dialogService.Alert("Cannot close date", "Error", false, "OK");

				});

			}

		}

		private MvxCommand _openLocationOnMapCommand;
		public ICommand OpenLocationOnMapCommand => new MvxCommand(DoOpenLocationOnMapCommand);

		private void DoOpenLocationOnMapCommand()
		{
			Mvx.Resolve<IOpenLocationOnMap>().OpenLocation(MyDate.Where.AddressPosition.Lat, MyDate.Where.AddressPosition.Lon);
		}

		/// <summary>
		/// Every status but Proposed labels the positive action "Close", matching the close path of
		/// DoAcceptCommand.
		/// </summary>
		public string PositiveActionLabel => MyDate.Status != DateStatus.Proposed ? "Close" : "Accept";

		public bool IsPositiveActionVisible => MyDate.Status != DateStatus.Scheduled;

		public bool IsRejectVisible => MyDate.Status == DateStatus.Scheduled || MyDate.Status == DateStatus.Proposed;

		/// <summary>
		/// True only for Proposed: Scheduled hides the positive action and every other status hides
		/// reject.
		/// </summary>
		public bool IsBothButtonsVisible => IsPositiveActionVisible && IsRejectVisible;

		public string ReportDesc => "ReportDesc";

		public string ReportUser => "ReportUser";

		/// <summary>
		/// Bottom actions and cancel are mutually exclusive, switching on Scheduled.
		/// </summary>
		public bool BottomActionsVisibility => !CancelVisibility;

		public bool CancelVisibility => MyDate.Status == DateStatus.Scheduled;



	}
}
