using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Core.ViewModels.Profile;
using Xunit;

namespace CyviRio.Tests
{
    /// <summary>Dates, with two users set up so that the backend stand-in proposes one.</summary>
    public class DateTests : AppTest
    {
        /// <summary>Mia's app, once the date with Noah is proposed to her.</summary>
        private async Task<ProposalViewModel> Proposal(string miasContact = "555-0199")
        {
            // Noah is the only free, schedulable user when Mia's app asks for her date. He has the
            // same evening slots as Mia, so each rates the other 100.
            await MakeReady("noah", "555-0100");
            await MakeReady("mia", miasContact);
            Start("mia");
            return Top<ProposalViewModel>();
        }

        private MainScreenViewModel Main => App.Presenter.Activity<MainScreenViewModel>();

        /// <summary>The tab shows again, as it does after another tab was open.</summary>
        private void ShowSearchAgain()
        {
            Main.LeftClicked.Execute(null);
            // Waiting for the profile screen makes the switch back a real return from another tab.
            Top<EditProfileViewModel>();
            Main.CenterClicked.Execute(null);
        }

        [Fact]
        public async Task Search_asks_for_setup_until_the_user_can_schedule_and_alerts_when_the_profile_cannot_be_read()
        {
            Start("olga");
            var howItWorks = Top<Intro4ViewModel>();
            // Olga's saved profile is initialized but has no place and no slots, so the backend
            // still reports that she cannot schedule and the search asks for setup.
            DataProvider.UserProfile.NotInitialized = false;
            await new ProfileService().SaveProfile();
            howItWorks.ContinueCommand.Execute(null);

            var search = Top<SearchViewModel>();
            Assert.Equal(("SetupRequired", "SetupRequiredDesc", "SetupRequired"), (search.Title, search.Description, Main.ToolbarTitle));
            Assert.True(search.GoToSearchPreferencesVisibility);
            // A profile that has not yet said whether it can schedule also counts as needing
            // setup.
            DataProvider.UserProfile.CanScheduleDate = null;
            Assert.True(search.GoToSearchPreferencesVisibility);

            // Reset forgets every session, so the app's token is refused with 401 when the tab
            // reloads the profile.
            Server.Reset();
            ShowSearchAgain();
            Eventually(() => Dialog("alert: Error: Can not get profile"), "the profile alert");
        }

        [Fact]
        public async Task Search_opens_the_proposal_with_the_partners_profile_and_alerts_when_the_date_cannot_be_read()
        {
            await Proposal();
            // Noah uploaded no photos, so the partner's photo list is empty and Length + 1 is 1.
            Assert.Equal(("noah", 1), (DataProvider.DateProfile.Name, DataProvider.DatePhotos.Photos.Length + 1));
            Assert.Equal(DateStatus.Proposed, DataProvider.MyDate.Status);

            // With the session gone, reloading the date on the way back fails and raises the date
            // alert.
            Server.Reset();
            App.Presenter.Back();
            Eventually(() => Dialog("alert: Error: Can not get date details"), "the date alert");
        }

        [Fact]
        public async Task The_proposal_shows_the_date_counts_down_only_while_shown_and_opens_the_map()
        {
            var proposal = await Proposal();
            // The age 30 comes from MakeReady. The place is Mia's first place, the public Cafe.
            // Walk is Walk & Walk. 100% is 7 shared slots * 100 / 7.
            Assert.Equal(("noah|30", "Cafe", "1 Main St", "Walk", "100%", "Accept"),
                (proposal.Name, proposal.Place, proposal.Address, proposal.Purpose, proposal.MatchRating, proposal.PositiveActionLabel));
            Assert.True(proposal.ShowTimer);
            Assert.InRange(proposal.SecondsLeft, 3590, 3600);
            var started = proposal.SecondsLeft;
            Eventually(() => proposal.SecondsLeft < started, "the countdown");

            proposal.DetailsCommand.Execute(null);
            Top<ProposalDetailsViewModel>();
            // With the details screen on top, the proposal's countdown must not move.
            var hidden = proposal.SecondsLeft;
            Thread.Sleep(1500);
            Assert.Equal(hidden, proposal.SecondsLeft);

            // Contacts are filled in only when the date is paid, so an unpaid proposal dials
            // nothing. The map opens at the place's stored position.
            proposal.ClickContactCommand.Execute(null);
            proposal.OpenLocationOnMapCommand.Execute(null);
            Assert.DoesNotContain(App.Log.Entries, e => e.StartsWith("dial"));
            Assert.Contains("map: 1.5, 2.5", App.Log.Entries);
        }

        [Fact]
        public async Task Rejecting_and_reporting_send_the_chosen_reason_and_close_the_proposal_and_a_dismissed_picker_sends_nothing()
        {
            // Pia is made ready before Noah. Both rate 100, so the tie goes to the earlier user
            // and Mia's first proposal is with Pia.
            await MakeReady("pia", "555-0111");
            var proposal = await Proposal();
            var rejected = DataProvider.DateProfile.Name;

            proposal.RejectCommand.Execute(null);
            // A dismissed reason picker leaves the same proposal on screen and the date still
            // proposed on the backend.
            Top<SingleChoicePickerViewModel>().Cancel();
            Assert.Same(proposal, Top<ProposalViewModel>());
            Assert.Equal(DateStatus.Proposed, (await Backend.GetMyDate()).Status);

            proposal.RejectCommand.Execute(null);
            var reasons = Top<SingleChoicePickerViewModel>();
            reasons.SelectedItem = reasons.Items.Single(o => o.Label == "DontLikeUser");
            reasons.ChangeCommand.Execute();

            var next = Eventually(() => App.Navigation.Shown.OfType<ProposalViewModel>().LastOrDefault(p => p != proposal), "the next proposal");
            Assert.DoesNotContain(proposal, App.Navigation.Shown);
            Assert.NotEqual(rejected, DataProvider.DateProfile.Name);
            next.ReportCommand.Execute(null);
            reasons = Top<SingleChoicePickerViewModel>();
            // The report picker lists every ReportReason name in declaration order.
            Assert.Equal(Enum.GetNames(typeof(ReportReason)), reasons.Items.Select(o => o.Label));
            reasons.SelectedItem = reasons.Items.Single(o => o.Label == "FeelFake");
            reasons.ChangeCommand.Execute();
            Eventually(() => !App.Navigation.Shown.Contains(next), "the reported proposal to close");

            // Only Mia rejected these dates, so they stay open for Noah and Pia. Each login
            // returns their rejected date instead of a new proposal.
            await new LoginService().LoginFacebook("noah");
            Assert.Equal(DateStatus.Rejected, (await Backend.GetMyDate()).Status);
            await new LoginService().LoginFacebook("pia");
            Assert.Equal(DateStatus.Rejected, (await Backend.GetMyDate()).Status);
        }

        [Fact]
        public async Task Details_show_the_partner_in_the_users_units_and_the_picture_opens_the_gallery()
        {
            await MakeReady("noah", "555-0100");
            await new LoginService().LoginFacebook("noah");
            // Two uploads give the partner two photos, so the gallery has two positions.
            await new ProfileService().UploadPhoto(new MemoryStream(new byte[] { 1 }));
            await new ProfileService().UploadPhoto(new MemoryStream(new byte[] { 2 }));
            var proposal = await Proposal();
            // Set after the proposal loads, the units change only the display. 180 cm is 70.9 in,
            // shown as 5' 10''. 80 kg is 176.4 lb, shown as 176 lbs.
            DataProvider.UserProfile.ImperialUnitsSystem = true;
            proposal.DetailsCommand.Execute(null);

            var details = Top<ProposalDetailsViewModel>();
            var header = (ProfileHeaderViewModel)details.Items[0];
            var numbers = details.Items.OfType<IntPropertyViewModel>().ToList();
            Assert.Equal(("noah", "30"), (header.Name, header.Age));
            Assert.Equal(new[] { "30 years old", "5' 10''", "176 lbs" }, numbers.Select(r => r.Value));
            Assert.All(details.Items.OfType<BasePropertyViewModel>(), row => Assert.True(row.Readonly));

            header.OnPictureClick();
            var gallery = Top<GalleryViewModel>().Model;
            Assert.Equal(2, gallery.PhotoUrls.Length);
            // Position 2 is past the last of two photos and falls back to 0; a valid position 1 is
            // kept.
            gallery.SelectedPhotoPosition = 2;
            Assert.Equal(0, gallery.SelectedPhotoPosition);
            gallery.SelectedPhotoPosition = 1;
            Assert.Equal(1, gallery.SelectedPhotoPosition);
        }

        [Fact]
        public async Task Paying_by_card_takes_the_method_chosen_before_is_declined_unless_approved_and_asks_for_a_missing_contact_first()
        {
            (await Proposal(miasContact: null)).AcceptCommand.Execute(null);
            var chosen = Top<ProposalAcceptViewModel>();
            Assert.False(chosen.PaymentMethodChoosen);
            chosen.ChoosePaymentCmd.Execute(null);
            Eventually(() => chosen.PaymentMethodChoosen, "a payment method");
            chosen.CloseCommand.Execute(null);
            Top<ProposalViewModel>().AcceptCommand.Execute(null);
            // The accept screen is opened anew, yet it shows the method chosen on the closed one.
            var accept = Eventually(() => Top<ProposalAcceptViewModel>() is var shown && shown != chosen ? shown : null, "the accept screen again");
            Assert.Equal(("Visa", true, "YoullBeCharged"), (accept.PaymentName, accept.NeedPay, accept.PayInfo));

            // The contact save fails once with 500. The purchase is then not tried, so no decline
            // alert may appear.
            Server.FailNext("POST /api/userprofile/");
            accept.PaymentAcceptedCmd.Execute(null);
            var unsaved = Top<TextPickerViewModel>();
            unsaved.Value = "555-0199";
            unsaved.ChangeCommand.Execute();
            Eventually(() => Dialog("alert: Error: Can not save contact details"), "the failed save");
            Assert.False(Dialog("alert: Error: Can not accept date: The payment was declined"));

            // The profile as the next start reads it from the backend, without the contact.
            await new ProfileService().DownloadUserProfile();
            accept.PaymentAcceptedCmd.Execute(null);
            var contact = Top<TextPickerViewModel>();
            contact.Value = "555-0199";
            contact.ChangeCommand.Execute();
            Eventually(() => Dialog("alert: Error: Can not accept date: The payment was declined"), "the declined payment");
            Assert.Equal("555-0199", Saved(p => p.ContactDetails != null).ContactDetails);

            Server.ApprovePayments();
            accept.ChoosePaymentCmd.Execute(null);
            Eventually(() => accept.PaymentMethodChoosen, "a payment method");
            accept.PaymentAcceptedCmd.Execute(null);
            Assert.Equal("noah accepted!", Top<DateAcceptedViewModel>().InfoText);
            Assert.Equal(DateStatus.Scheduled, DataProvider.MyDate.Status);
            Assert.Contains("analytics: purchase 10.0", App.Log.Entries);
        }

        [Fact]
        public async Task Paid_from_the_balance_the_date_shows_the_contact_and_once_completed_must_be_rated_before_it_closes()
        {
            // A balance of 25 covers the 10 price, so no card is needed and 15 remains after
            // paying.
            Server.SetBalance("mia", 25);
            (await Proposal()).AcceptCommand.Execute(null);
            var accept = Top<ProposalAcceptViewModel>();
            Assert.False(accept.NeedPay);
            // The date reload after paying fails once. The alert must show and the accept screen
            // must stop being busy.
            Server.FailNext("GET /api/date/mydate/");
            accept.PaymentAcceptedCmd.Execute(null);
            Top<DateAcceptedViewModel>().WaitingCommand.Execute(null);
            Assert.True(Dialog("alert: Error: Can not get date details"));
            Assert.False(accept.IsBusy);

            var proposed = Top<ProposalViewModel>();
            ShowSearchAgain();
            // Reloading the search tab shows the now scheduled date as a new proposal screen.
            var scheduled = Eventually(() => App.Navigation.Shown.LastOrDefault() is ProposalViewModel p && p != proposed ? p : null, "the scheduled date");
            scheduled.ClickContactCommand.Execute(null);
            // Paying copies each user's contact to the other, so Mia dials Noah's 555-0100.
            Assert.Contains("dial: 555-0100", App.Log.Entries);
            Assert.Equal(15, Saved(p => true).CurrentBalance);

            Server.AdvanceClock(TimeSpan.FromDays(8));
            App.Presenter.Back();
            var completed = Eventually(() => App.Navigation.Shown.LastOrDefault() is ProposalViewModel p
                && DataProvider.MyDate.Status == DateStatus.Completed ? p : null, "the completed date");
            completed.AcceptCommand.Execute(null);
            // A completed date cannot be closed until it is rated.
            Assert.True(Dialog("alert: Rate: Rate date to start new searching"));

            completed.Rating = 4;
            completed.AcceptCommand.Execute(null);
            Eventually(() => !App.Navigation.Shown.Contains(completed), "the closed date");
            // Closing writes one history entry per user, naming the partner.
            Assert.Equal("noah", (await Backend.GetHistory()).Single().Name);
        }
    }
}
