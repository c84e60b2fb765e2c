// Stand-in for 002's CyviRio/Core/DialogService.cs (Android alert dialogs and toasts): it prints and
// records each dialog; a confirm waits until it is answered.
using System;
using System.Collections.Generic;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Service;

namespace CyviRio.Platform
{
    public class DialogService : IDialogService
    {
        private readonly List<string> _shown = new List<string>();
        private Action _pendingConfirm;

        /// <summary>Each dialog as "kind: title: message", the latest last.</summary>
        public IReadOnlyList<string> Shown
        {
            get { lock (_shown) return _shown.ToArray(); }
        }

        public void Toast(string message) => Record($"toast: {message}");

        public void Alert(string message, string title, bool navigateToIntro = false, string okbtnText = "OK")
            => Record($"alert: {title.Localize()}: {message.Localize()}");

        public void ActionSheet(string title, params Option[] option)
            => Record($"action sheet: {title}: {string.Join(", ", Array.ConvertAll(option, o => o.Text))}");

        public void Confirm(string message, string title, Action onConfirm, string positiveText)
        {
            _pendingConfirm = onConfirm;
            Record($"confirm: {title.Localize()}: {message.Localize()}");
        }

        /// <summary>The user's answer to the open confirm: only the positive button runs its action.</summary>
        public void AnswerConfirm(bool positive)
        {
            var onConfirm = _pendingConfirm;
            _pendingConfirm = null;
            if (positive)
                onConfirm?.Invoke();
        }

        private void Record(string dialog)
        {
            lock (_shown) _shown.Add(dialog);
            Console.WriteLine(dialog);
        }
    }
}
