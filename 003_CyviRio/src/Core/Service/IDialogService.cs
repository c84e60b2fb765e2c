/*
 * Contract for user dialogs: toast, alert, action sheet and confirmation.
 */
using System;

using CyviRio.Core.Infrastructure;

namespace CyviRio.Core.Service
{
    public interface IDialogService
    {
        void Toast(string message);
        /// <summary>
        /// navigateToIntro defaults to false and okbtnText to "OK", so callers may pass only the
        /// message and title.
        /// </summary>
        void Alert(string message, string title, bool navigateToIntro = false, string okbtnText = "OK");
        /// <summary>
        /// Because option is a params array, callers may list options as separate arguments or pass
        /// an array.
        /// </summary>
        void ActionSheet(string title, params Option [] option);
        void Confirm(string message, string title, Action onConfirm, string positiveText);
	}
}
