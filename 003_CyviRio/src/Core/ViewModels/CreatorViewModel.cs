/*
 * Tracks how many profile-creator fields are filled in. Updates arrive by message: each
 * CreatorProgressMessage sets Progress, which also refreshes Percentage for bindings.
 */
using System;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using CyviRio.Core.Messages;
using CyviRio.Core.Helpers;

namespace CyviRio.Core.ViewModels
{
    public class CreatorViewModel : MvxViewModel
    {
        /// <summary>
        /// The token is held in a field so the messenger subscription stays alive as long as this
        /// view model.
        /// </summary>
        private MvxSubscriptionToken _progressChangeToken;

        public CreatorViewModel()
        {
            var messenger = Mvx.Resolve<IMvxMessenger>();
            _progressChangeToken = messenger.Subscribe<CreatorProgressMessage>((message) =>
            {
                Progress = message.FieldsComplete;
            });
        }


        public int TotalProgress => CreatorHelper.TotalFieldCount;


        public string Title => "Edit Your profile";


        private int _progress;
        public int Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                RaisePropertyChanged(() => Progress);
                RaisePropertyChanged(() => Percentage);
            }
        }

        /// <summary>
        /// Example: 3 of 12 fields gives 0.25; the float cast avoids integer division, which would
        /// give 0.
        /// </summary>
        public float Percentage => (float)Progress / TotalProgress;

    }
}
