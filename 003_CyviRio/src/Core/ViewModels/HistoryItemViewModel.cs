/*
 * Represents one row of the history list. The constructor formats a UserHistoryEntry into display
 * strings once and keeps only the entry id for later. The delete command asks ProfileService to
 * delete that id. On success it runs the callback supplied by the owning list, so the list can
 * reload.
 */
using System;
using MvvmCross.Core.ViewModels;
using CyviRio.Communication.Service;
using CyviRio.Communication.Contract.DataObjects;
using System.Windows.Input;
using CyviRio.Core.Service;
using MvvmCross.Platform;
using System.Reactive.Linq;

namespace CyviRio.Core.ViewModels
{
    public class HistoryItemViewModel : BaseViewModel
    {
        private Action afterDelete;
        private long entryId;
        public HistoryItemViewModel(UserHistoryEntry entry, Action afterDelete)
        {
            _place = entry.Where;
            // Gives weekday, month name, day and 24-hour time, with names taken from the current
            // culture.
            _date = entry.DateTime.ToString("dddd, MMMM d, HH:mm");
            // Joins name and age with " | ", so an age of 30 gives a string ending in " | 30".
            _name = entry.Name + " | " + entry.Age;
            this.entryId = entry.Id;
            _Image = string.Format("{0}/api/userprofile/profileimage/{1}", "https://api.dating.example", entry.PartnerId);
            // Kept so a successful delete can tell the owning list to refresh.
            this.afterDelete = afterDelete;
        }


        private string _Image;
        public string Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                RaisePropertyChanged(() => Image);
            }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private string _place;
        public string Place
        {
            get { return _place; }
            set
            {
                _place = value;
                RaisePropertyChanged(() => Place);
            }
        }

        private string _date;
        public string Date
        {
            get { return _date; }
            set
            {
                _date = value;
                RaisePropertyChanged(() => Date);
            }
        }

        private MvxCommand _deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                _deleteCommand = _deleteCommand ?? new MvxCommand(DoDeleteCommand);
                return _deleteCommand;
            }
        }

        private void DoDeleteCommand()
        {
            // The callback runs for each value the observable emits. The error handler is empty,
            // so a failed delete leaves the list as it was and shows nothing.
            new ProfileService().DeleteHistoryEntry(this.entryId)
                .Subscribe(o =>
                {
                    afterDelete?.Invoke();
                }, error =>
                {
                });
        }
    }

}
