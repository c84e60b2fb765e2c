/*
 * Marks an intent as launched from a notification and, when the intent is later handled, reports
 * that click to the analytics service. SetIsFromNotification writes the source extra and an
 * optional code; HandleIntent reads, reports and removes them.
 */
using Android.Content;
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform;

namespace CyviRio.Android
{
   public class IntroActivityCallerHelper
   {
        public static  void SetIsFromNotification(Intent intent,string code)
        {
            intent.PutExtra("SOURCE_EXTRA", "notification");

            if (code != null)
                intent.PutExtra("CALLER_NOTIFICATION_CODE_EXTRA", code);
        }

        public static void HandleIntent(Intent intent)
        {
            if (!intent.HasExtra("SOURCE_EXTRA"))
                return;

            // Stays null when no code was stored, and the click is still reported with null.
            string notificationCode = null;

            if (intent.HasExtra("CALLER_NOTIFICATION_CODE_EXTRA"))
            {
                notificationCode = intent.GetStringExtra("CALLER_NOTIFICATION_CODE_EXTRA");
                intent.RemoveExtra("CALLER_NOTIFICATION_CODE_EXTRA");
            }
            var analyticsService = Mvx.Resolve<IAnalyticService>();
            analyticsService.ReportNotificationClicked(notificationCode);

            intent.RemoveExtra("SOURCE_EXTRA");
        }
    }
}
