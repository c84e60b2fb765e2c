// Stand-ins for 002's small platform classes, each recording and printing what it was asked:
// AnalyticService (Infractructure/AnalyticService.cs), AppService, DialPhoneNumber,
// FcmRegistrationTokenProvider, OpenLocationOnMap, PictureCache, and ExternalInteraction (the phone's
// view intent for IExternalInteraction).
using System;
using System.Collections.Generic;
using CyviRio.Core;
using CyviRio.Core.Infrastructure;

namespace CyviRio.Platform
{
    /// <summary>What the platform services were asked to do, in order, e.g. "dial: 555".</summary>
    public class PlatformLog
    {
        private readonly List<string> _entries = new List<string>();

        public IReadOnlyList<string> Entries
        {
            get { lock (_entries) return _entries.ToArray(); }
        }

        public void Add(string entry)
        {
            lock (_entries) _entries.Add(entry);
            Console.WriteLine(entry);
        }
    }

    public class AnalyticService : IAnalyticService
    {
        private readonly PlatformLog log;
        public AnalyticService(PlatformLog log) => this.log = log;

        public void ReportPurchase(decimal amount) => log.Add($"analytics: purchase {amount}");
        public void ReportLogin() => log.Add("analytics: login");
        public void ReportWizardCompleted() => log.Add("analytics: wizard completed");
        public void ReportNotificationReceived(string code) => log.Add($"analytics: notification received {code}");
        public void ReportNotificationClicked(string code) => log.Add($"analytics: notification clicked {code}");
    }

    public class AppService : IAppService
    {
        public string AppDirectory => AppContext.BaseDirectory;
        public string AppVersion => typeof(App).Assembly.GetName().Version?.ToString();
    }

    public class DialPhoneNumber : IDialPhoneNumber
    {
        private readonly PlatformLog log;
        public DialPhoneNumber(PlatformLog log) => this.log = log;

        public void Dial(string number) => log.Add($"dial: {number}");
    }

    /// <summary>The device's push token; null stands for a device whose registration has not finished.</summary>
    public class FcmRegistrationTokenProvider : IFcmRegistrationTokenProvider
    {
        public string RegistrationId { get; set; } = "fcm-" + Guid.NewGuid().ToString("N");
    }

    public class OpenLocationOnMap : IOpenLocationOnMap
    {
        private readonly PlatformLog log;
        public OpenLocationOnMap(PlatformLog log) => this.log = log;

        public void OpenLocation(double lat, double lng) => log.Add($"map: {lat}, {lng}");
    }

    public class PictureCache : IPictureCache
    {
        private readonly PlatformLog log;
        public PictureCache(PlatformLog log) => this.log = log;

        public void Invalidate(string pictureUrl) => log.Add($"picture cache: invalidate {pictureUrl}");
    }

    public class ExternalInteraction : IExternalInteraction
    {
        private readonly PlatformLog log;
        public ExternalInteraction(PlatformLog log) => this.log = log;

        public void OpenUrl(string url) => log.Add($"open url: {url}");
    }
}
