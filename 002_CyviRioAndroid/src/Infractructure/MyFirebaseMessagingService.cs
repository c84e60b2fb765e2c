/*
 * Turns an incoming Firebase data message into a local notification that opens IntroActivity.
 * OnMessageReceived first makes sure MvvmCross is set up, so the Mvx.Resolve call at its end has a
 * container. It then builds the launch intent from the optional action and code keys, sets text,
 * sound, vibration and lights, and hands the builder to SetIcon. SetIcon calls ShowNotification
 * once a large icon is in place, either at once or after Picasso loads the image URL on the main
 * thread. The code is reported to analytics without waiting for the icon.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Support.V4.App;
using CyviRio.Android.Views;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Navigation;
using Firebase.Messaging;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using Square.Picasso;
using System;
using System.Collections.Generic;

namespace CyviRio.Android.Infractructure
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        // Keys read from message.Data; title and body are read by indexer and must be present,
        // while the other keys are optional.
        private static string TITLE_DATA_KEY = "title";
        private static string BODY_DATA_KEY = "body";
        private static string ACTION_DATA_KEY = "pushCallAction";
        private static string IMAGE_URL_DATA_KEY = "imageUrl";
        private static string CODE_DATA_KEY = "code";
        private static string SUMMARY_DATA_KEY = "summary";
        private static int defaultIconResourceID = Resource.Drawable.icon; 

        public override void OnMessageReceived(RemoteMessage message)
        {
            MvxAndroidSetupSingleton
                .EnsureSingletonAvailable(ApplicationContext)
                .EnsureInitialized();
            base.OnMessageReceived(message);

            System.Console.WriteLine($"FCM: {message.MessageId}");

            var code = message.Data.ContainsKey(CODE_DATA_KEY) ? message.Data[CODE_DATA_KEY] : null;

            Intent intent = new Intent(this, typeof(IntroActivity));

            if (message.Data.ContainsKey(ACTION_DATA_KEY))
            {
                // TryParse leaves actionValue at the enum's default when the text does not parse,
                // and that default is still stored on the intent.
                System.Enum.TryParse(message.Data[ACTION_DATA_KEY], out NavigationRequest actionValue);
                AndroidNavigationRequestHelper.SetRequest(actionValue, intent);
            }

            IntroActivityCallerHelper.SetIsFromNotification(intent, code);

            // Request code 0 with UpdateCurrent makes every notification share one pending intent,
            // whose extras are replaced by the latest message.
            var contentIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);

            var builder = new NotificationCompat.Builder(this)
                .SetContentIntent(contentIntent)
                .SetContentTitle(message.Data[TITLE_DATA_KEY])
                .SetContentText(message.Data[BODY_DATA_KEY])
                .SetStyle(new NotificationCompat.BigTextStyle()
                    .BigText(message.Data[BODY_DATA_KEY])
                    .SetSummaryText(message.Data.ContainsKey(SUMMARY_DATA_KEY) ? message.Data[SUMMARY_DATA_KEY] : ""))
                .SetPriority((int)NotificationPriority.Max)
                .SetAutoCancel(true)
                .SetSmallIcon(Resource.Drawable.ic_launcher);

            // The vibration waits 1000 ms and then vibrates for 1000 ms; the green light blinks
            // 3000 ms on and 3000 ms off.
            builder.SetVibrate(new long[] { 1000, 1000 });
            builder.SetLights(global::Android.Graphics.Color.Green, 3000, 3000);

            var uri = RingtoneManager.GetActualDefaultRingtoneUri(this, RingtoneType.Notification);
            builder.SetSound(uri);

            SetIcon(builder, message.Data, () =>
            {
                ShowNotification(builder);
            });

            Mvx.Resolve<IAnalyticService>().ReportNotificationReceived(code);
        }

        private void ShowNotification(NotificationCompat.Builder builder)
        {
            var notification = builder.Build();
            var notificationManager = GetSystemService(NotificationService) as NotificationManager;
            // The fixed id 123 makes each new notification replace the previous one instead of
            // stacking.
            notificationManager?.Notify(123, notification);
        }

        // Calls onIconSet once a large icon is in place. When the image fails to load, the default
        // icon is set before onIconSet is called.
        private void SetIcon(NotificationCompat.Builder builder, IDictionary<string, string> data, Action onIconSet)
        {
            if (data.ContainsKey(IMAGE_URL_DATA_KEY))
            {
                // Load image on UI thread
                var handler = new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper);
                // The Picasso request is posted to the main looper, and in this branch the
                // notification is shown only from its callbacks.
                handler.Post(() =>
                {
                    Picasso.With(this)
                        .Load(data[IMAGE_URL_DATA_KEY])
                        .Into(new ImageLoadTarget
                        {
                            OnFailed = () =>
                            {
                                SetDefaultIcon(builder);
                                onIconSet();
                            },
                            OnLoaded = (bitmap) =>
                            {
                                builder.SetLargeIcon(bitmap);
                                onIconSet();
                            }
                        });
                });
            }
            else
            {
                SetDefaultIcon(builder);
                onIconSet();
            }
        }

        // Decodes the app icon resource into the large icon bitmap.
        private void SetDefaultIcon(NotificationCompat.Builder builder)
        {
            builder.SetLargeIcon(global::Android.Graphics.BitmapFactory.DecodeResource(Resources, defaultIconResourceID));
        }
    }

    /// <summary>
    /// Adapts Picasso's target interface to delegates; the placeholder shown while loading is
    /// ignored.
    /// </summary>
    public class ImageLoadTarget : Java.Lang.Object, ITarget
    {
        public Action OnFailed { get; set; }

        public Action<global::Android.Graphics.Bitmap> OnLoaded { get; set; }

        public void OnBitmapFailed(global::Android.Graphics.Drawables.Drawable errorDrawable)
        {
            OnFailed?.Invoke();
        }

        public void OnBitmapLoaded(global::Android.Graphics.Bitmap bitmap, Picasso.LoadedFrom from)
        {
            OnLoaded?.Invoke(bitmap);
        }

        public void OnPrepareLoad(global::Android.Graphics.Drawables.Drawable placeHolderDrawable)
        { }
    }
}
