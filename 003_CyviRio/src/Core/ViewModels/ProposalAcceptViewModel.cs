/*
 * Drives accepting a paid date proposal. Initialize fetches a payment client token and publishes
 * ChoosePaymentMethodMessage. The chosen method comes back as a PaymentNonceMessage and is stored
 * in WrappedNonce, which refreshes the payment labels. Accepting needs contact details first,
 * collected through a text picker and saved with the profile. Then either the nonce is charged,
 * when the price exceeds the balance, or the balance is used. On success it reloads MyDate, opens
 * DateAcceptedViewModel and closes itself; on failure it shows the server's message.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;

using CyviRio.Core.Infrastructure;
using CyviRio.Core.Messages;
using CyviRio.Core.Service;
using CyviRio.Core.Facebook;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Communication.Service;

namespace CyviRio.Core.ViewModels
{
    public class ProposalAcceptViewModel : ProposalBaseViewModel
    {

        /// <summary>
        /// Kept in a field so the weak subscription stays alive as long as this view model.
        /// </summary>
        private readonly MvxSubscriptionToken _nonceReceivedToken;


        public BraintreeNonceWrapper WrappedNonce
        {
            get => _wrappedNonce;
            // Raises every property derived from the nonce, since the button text, name, icon,
            // description and choice flag are all computed from the backing field.
            set
            {
                _wrappedNonce = value;
                RaisePropertyChanged(() => WrappedNonce);
                RaisePropertyChanged(() => PaymentBtnText);
                RaisePropertyChanged(() => PaymentName);
                RaisePropertyChanged(() => PaymentMethodChoosen);
                RaisePropertyChanged(() => NeedPay);
                RaisePropertyChanged(() => IconName);
                RaisePropertyChanged(() => PaymentAdditionalDesc);
            }
        }
        public string PaymentName => WrappedNonce?.PaymentName;
        public string IconName => WrappedNonce?.PaymentIconName;
        public ProposalAcceptViewModel() : base()
        {
            _nonceReceivedToken = messenger.Subscribe<PaymentNonceMessage>((msg) =>
            {
                // A null message clears the choice, so PaymentMethodChoosen then depends only on
                // NeedPay.
                if (msg == null)
                    WrappedNonce = null;
                else
                    WrappedNonce = msg.Nonce;
            }, MvxReference.Weak);
        }

        private MvxCommand _closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                _closeCommand = _closeCommand ?? new MvxCommand(DoCloseCommand);
                return _closeCommand;
            }
        }

        private void DoCloseCommand()
        {
            Close(this);
        }
        
        private BraintreeNonceWrapper _wrappedNonce;


        /// <summary>
        /// True when a payment method is picked, or when no payment is needed because the balance
        /// covers the price.
        /// </summary>
        public bool PaymentMethodChoosen => _wrappedNonce != null || !NeedPay;

        public string PaymentAdditionalDesc => _wrappedNonce?.PaymentAdditionalDesc;

        private MvxAsyncCommand _choosePaymentCmd;
        public ICommand ChoosePaymentCmd
        {
            get
            {
                _choosePaymentCmd = _choosePaymentCmd ?? new MvxAsyncCommand(async () =>
                {
                    // The token fetched in Initialize is reused; only a failed earlier fetch leads
                    // to a new request here.
                    if (braintreeTokenFromApi == null)
                        await GetBraintreeTokenFromApi();

                    // If the retry also fails, nothing is published; GetBraintreeTokenFromApi has
                    // already shown the error alert.
                    if (braintreeTokenFromApi != null)
                        messenger.Publish(new ChoosePaymentMethodMessage(this, braintreeTokenFromApi));
                });
                return _choosePaymentCmd;
            }
        }
        private MvxAsyncCommand _paymentAcceptedCmd;


        public ICommand PaymentAcceptedCmd
        {
            get
            {
                _paymentAcceptedCmd = _paymentAcceptedCmd ?? new MvxAsyncCommand(async () =>
                {
                    await PayAndAccept();
                });
                return _paymentAcceptedCmd;
            }
        }




        /// <summary>
        /// Stays null until a fetch succeeds; a null result after a fetch is what triggers the
        /// connection alert.
        /// </summary>
        string braintreeTokenFromApi = null;

        public override async Task Initialize()
        {
            await base.Initialize();

            await GetBraintreeTokenFromApi();

            // This first publish passes true as a third argument, unlike the one sent from
            // ChoosePaymentCmd.
            if (braintreeTokenFromApi != null)
                messenger.Publish(new ChoosePaymentMethodMessage(this, braintreeTokenFromApi, true));
        }

        private async Task GetBraintreeTokenFromApi()
        {
            this.IsBusy = true;
            braintreeTokenFromApi = await new Communication.Service.TransactionService().GetToken();
            this.IsBusy = false;

            if (braintreeTokenFromApi == null)
                dialogService.Alert("Can not connect to server", "Error", false, "OK");
        }

        private async Task PayAndAccept()
        {
            // Contact details are required before any payment. RequestContact collects them, saves
            // the profile and calls back into PayAndAccept.
            if (String.IsNullOrWhiteSpace(DataProvider.UserProfile.ContactDetails))
            {
                RequestContact();
                return;
            }

            this.IsBusy = true;
            Tuple<bool, string> result;

            if (this.NeedPay)
            {
                result = await new Communication.Service.TransactionService().PurchaseWithNonce(_wrappedNonce?.Nonce, this.MyDate.DateId, MyDate.Price);
                // Only nonce purchases are reported to analytics, and only when they succeed.
                if (result.Item1)
                    Mvx.Resolve<Infrastructure.IAnalyticService>().ReportPurchase(MyDate.Price);
            }
            else
                result = await new Communication.Service.TransactionService().PurchaseFromBalance(this.MyDate.DateId, MyDate.Price);

            // The nonce is cleared after any attempt, successful or not, so a retry needs a
            // payment method chosen again.
            WrappedNonce = null;

            if (result.Item1)
            {
                var service = new ProfileService();
                service
                .GetMyDate()
                .Subscribe(myDate =>
            {
                // Each value emitted replaces DataProvider.MyDate; navigation waits for the
                // completion handler below.
                DataProvider.MyDate = myDate;
            }, error =>
            {
                // The payment went through, so the accepted screen still follows.
                dialogService.Alert("Can not get date details", "Error", false, "OK");
                this.IsBusy = false;
                navigation.Navigate<DateAcceptedViewModel>();
                this.Close(this);
            },
            () =>
            {
                this.IsBusy = false;
                navigation.Navigate<DateAcceptedViewModel>();
                this.Close(this);
            });

            }
            else
            {
                this.IsBusy = false;
                dialogService.Alert("Can not accept date: " + result.Item2, "Error", false, "OK");
            }
        }


        /// <summary>
        /// Returns early, without starting payment, if the picker returns null or something other
        /// than a TextPickerModel.
        /// </summary>
        private async Task RequestContact()
        {
            var userProfile = DataProvider.UserProfile;
            

            var contactInfo = await navigation.Navigate<TextPickerViewModel, BasePickerModel, BasePickerModel>(new TextPickerModel
            {
                PickerOptionFlags = PickerOption.LargeBottomButton,
                Title = "contactExplanationFirstTime",
            }) as TextPickerModel;
            if (contactInfo == null)
                return;

            string value = contactInfo.Value;

            // The value is written into the shared profile before saving, so it stays in memory
            // even when the save fails.
            userProfile.ContactDetails = value;

            this.IsBusy = true;

            var service = new ProfileService();
            var saved = await service.SaveProfile();
            this.IsBusy = false;
            if (!saved)
            {
                dialogService.Alert("Can not save contact details", "Error", false, "OK");
                return;
            }

            // PayAndAccept checks ContactDetails again, which now holds the entered value.
            PayAndAccept();
        }

        public string PaymentBtnText
        {
            get
            {
                if (_wrappedNonce != null)
                    return "Change payment method";

                return "Choose payment method";
            }
        }

        /// <summary>
        /// Example: "USD 20".
        /// </summary>
        public string Amount => $"{this.MyDate.PriceISOCurrency} {MyDate.Price}";
        /// <summary>
        /// Uses the same comparison as NeedPay and returns one of two fixed strings.
        /// </summary>
        public string PayInfo
        {
            get
            {
                if (MyDate.Price > (DataProvider.UserProfile.CurrentBalance ?? 0))
                    return "YoullBeCharged";

                return "YoullNotBeCharged";
            }
        }

        /// <summary>
        /// Example: price 20 with a null balance counts the balance as 0 and gives true; price 20
        /// with balance 25 gives false and pays from the balance.
        /// </summary>
        public bool NeedPay => MyDate.Price > (DataProvider.UserProfile.CurrentBalance ?? 0);

    }
}
