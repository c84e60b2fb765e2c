/*
 * Runs the Braintree payment step for accepting a date. While resumed, it listens for
 * ChoosePaymentMethodMessage. A silent request fetches the last used payment method through
 * LastPaymentDropinListener; otherwise the Drop-in UI is started for a result. Both paths end in
 * HandleDropInResult, which turns the payment nonce into a BraintreeNonceWrapper with display
 * name, description and icon, and publishes it as a PaymentNonceMessage.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Com.Braintreepayments.Api;
using Com.Braintreepayments.Api.Dropin;
using Com.Braintreepayments.Api.Models;
using CyviRio.Core;
using CyviRio.Core.Messages;
using MvvmCross.Plugins.Messenger;
using CyviRio.Core.ViewModels;

namespace CyviRio.Android.Views
{
    [Activity(Theme = "@style/CyviRio.Android", Icon = "@drawable/ic_launcher_wellalix", WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
    public class DateAcceptActivity : BaseActivity<DateAcceptActivityViewModel>, DropInResult.IDropInResultListener
    {
        protected override int ActivityLayoutId => Resource.Layout.activity_dateaccept;
        /// <summary>
        /// Holds the messenger subscription while the activity is resumed; it is disposed in
        /// OnPause.
        /// </summary>
        private MvxSubscriptionToken _payToken;
        /// <summary>
        /// Request code given to StartActivityForResult and matched in OnActivityResult to pick out
        /// the Drop-in result.
        /// </summary>
        public static int BRAINTREE_REQUEST_CODE = 100;
        BraintreeFragment mBraintreeFragment;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.SetStatusBarColor(new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.main_green)));
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            var messenger = MvvmCross.Platform.Mvx.Resolve<IMvxMessenger>();
            // Subscribed on each resume and disposed on each pause, so payment requests are
            // handled only while this activity is in the foreground.
            _payToken = messenger.Subscribe<ChoosePaymentMethodMessage>((sender) =>
            {
                OnBraintreeTokenReceived(sender.Token, sender.Silent);
            });
        }

        protected override void OnPause()
        {
            _payToken.Dispose();
            base.OnPause();
        }

        /// <summary>
        /// Starts one day in the past so the first RequestDropIn is never throttled.
        /// </summary>
        private DateTime lastPayment = DateTime.UtcNow.AddDays(-1);

        /// <summary>
        /// Finishes at once, bypassing the base rule that checks the fragment back stack.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// This activity's own listener callbacks only log. The silent path passes a separate
        /// LastPaymentDropinListener instead.
        /// </summary>
        public void OnError(Java.Lang.Exception p0)
        {
            global::System.Console.WriteLine("IDropInResultListener Exception:");
            global::System.Console.WriteLine(p0);
        }

        public void OnBraintreeTokenReceived(string token, bool silent)
        {
            // A silent fetch reads the previously used payment method for the client token without
            // showing any UI. Only a result that carries a nonce reaches HandleDropInResult; since
            // no OnErrorAction is set here, errors and empty results end there.
            if (silent)
            {
                var LastPaymentDropinListener = new LastPaymentDropinListener();
                LastPaymentDropinListener.OnResultAction = (result) =>
                {
                    HandleDropInResult(result);
                };

                DropInResult.FetchDropInResult(this, token, LastPaymentDropinListener);
            }
            else
            {
                RequestDropIn(token);
            }
        }

        private void RequestDropIn(string token)
        {
            var now = DateTime.UtcNow;
            // Example: a call 1.5 s after the last accepted one is dropped with a log line. One 2
            // s or more later goes ahead and becomes the new reference time.
            if ((now - lastPayment) < TimeSpan.FromSeconds(2))
            {
                System.Console.WriteLine("Cannot trigger payments to often");
                return;
            }
            lastPayment = now;

            var dropInRequest = new DropInRequest();
            // Builds the Drop-in request from the client token and a fixed amount string, then
            // starts its UI for a result.
            dropInRequest.ClientToken(token).Amount("100.0");
            var intent = dropInRequest.GetIntent(this);
            StartActivityForResult(intent, BRAINTREE_REQUEST_CODE);
        }

        public void OnResult(DropInResult p0)
        {
            global::System.Console.WriteLine("IDropInResultListener result:");
            global::System.Console.WriteLine(p0);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only the Drop-in request code is handled. Ok carries the DropInResult parcel under
            // the result extra, Canceled is logged, and any other code is read as an error carried
            // in the error extra.
            if (requestCode == BRAINTREE_REQUEST_CODE)
            {
                if (resultCode == Result.Ok)
                {
                    var result = (DropInResult)data.GetParcelableExtra("com.braintreepayments.api.dropin.EXTRA_DROP_IN_RESULT");
                    HandleDropInResult(result);
                }
                else if (resultCode == Result.Canceled)
                {
                    System.Console.WriteLine("OnActivityResult:DropIn: user canceled");
                }
                else
                {
                    var error = (Java.Lang.Exception)data.GetSerializableExtra("com.braintreepayments.api.dropin.EXTRA_ERROR");
                    System.Console.WriteLine("OnActivityResult:DropIn" + error.ToString());
                }
            }
        }

        /// <summary>
        /// Defaults to a credit card with the visa icon, then refines the fields by nonce type.
        /// </summary>
        private void HandleDropInResult(DropInResult result)
        {
            System.Console.WriteLine("OnActivityResult:DropIn: Result OK");

            var messanger = MvvmCross.Platform.Mvx.Resolve<IMvxMessenger>();
            var wrapper = new BraintreeNonceWrapper();

            wrapper.NonceProvider = PaymentNonceProvider.CreditCard;
            wrapper.PaymentIconName = "visa_logo";

            wrapper.Nonce = result.PaymentMethodNonce.Nonce;
            wrapper.PaymentName = result.PaymentMethodNonce.TypeLabel;
            // PayPal nonces switch the provider and icon and describe the account by its email.
            if (result.PaymentMethodNonce is PayPalAccountNonce)
            {
                wrapper.NonceProvider = PaymentNonceProvider.PayPal;
                wrapper.PaymentIconName = "paypal_logo";
                wrapper.PaymentAdditionalDesc = "PayPal " + (result.PaymentMethodNonce as PayPalAccountNonce).Email;
            }
            else if (result.PaymentMethodNonce is Com.Braintreepayments.Api.Models.CardNonce cardNonce)
            {
                // Card types are matched case-insensitively. A null type keeps the default visa
                // icon and sets no description before the digits.
                if (cardNonce.CardType != null)
                {
                    switch (cardNonce.CardType.ToLower())
                    {
                        case "visa":
                            wrapper.PaymentAdditionalDesc = "Visa";
                            wrapper.PaymentIconName = "visa_logo";
                            break;
                        case "mastercard":
                            wrapper.PaymentAdditionalDesc = "MasterCard";
                            wrapper.PaymentIconName = "mastercard_logo";
                            break;
                        default:
                            wrapper.PaymentAdditionalDesc = "Credit Card";
                            wrapper.PaymentIconName = "card";
                            break;
                    }
                }
                // Example: a "MASTERCARD" nonce ending 34 gives "MasterCard **** **34". With a
                // null card type the text is " **** **34", because a null string concatenates as
                // empty.
                wrapper.PaymentAdditionalDesc = wrapper.PaymentAdditionalDesc + " **** **" + cardNonce.LastTwo;
            }
            // Hands the finished wrapper to every PaymentNonceMessage subscriber, with this
            // activity as sender.
            messanger.Publish(new PaymentNonceMessage(this, wrapper));
        }
    }

    /// <summary>
    /// Bridges the Drop-in result callback to settable actions. A null result, or one without a
    /// payment method nonce, counts as an error, so OnResultAction only receives results that carry
    /// a nonce.
    /// </summary>
    public class LastPaymentDropinListener : Java.Lang.Object, DropInResult.IDropInResultListener
    {
        public Action<DropInResult> OnResultAction { get; set; }
        public Action OnErrorAction { get; set; }

        public void OnError(Java.Lang.Exception p0)
        {
            OnErrorAction?.Invoke();
        }

        public void OnResult(DropInResult p0)
        {
            if (p0?.PaymentMethodNonce == null)
            {
                OnErrorAction?.Invoke();
            }
            else
            {
                OnResultAction?.Invoke(p0);
            }
        }
    }

}
