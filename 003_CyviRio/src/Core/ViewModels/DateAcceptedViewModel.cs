/*
 * Backs the screen shown once a date is accepted. It holds two profile image addresses, set once
 * in the constructor, and an info line built from the date profile's name in DataProvider. The
 * waiting command closes the screen through CloseAction when that is set, and otherwise closes the
 * view model itself.
 */
using System;
using System.Windows.Input;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels
{
    public class DateAcceptedViewModel : ProposalBaseViewModel
    {
        private MvxCommand _waitingCommand;
        public ICommand WaitingCommand
        {
            get
            {
                _waitingCommand = _waitingCommand ?? new MvxCommand(DoWaitingCommand);
                return _waitingCommand;
            }
        }

        private void DoWaitingCommand()
        {
            if (CloseAction != null)
                CloseAction();
            else
                Close(this);
        }

        public Action CloseAction { get; set; }

        private string _image1;
        public string Image1
        {
            get { return _image1; }
            set
            {
                _image1 = value;
                RaisePropertyChanged(() => Image1);
            }
        }

        private string _image2;
        public string Image2
        {
            get { return _image2; }
            set
            {
                _image2 = value;
                RaisePropertyChanged(() => Image2);
            }
        }

        public DateAcceptedViewModel() : base()
        {
            Image1 = string.Format("{0}/api/userprofile/profileimage/", "https://api.dating.example");
            // The second address ends with MyDate.DateUserId, read from the base class while this
            // constructor runs, so that value must be available once base() returns.
            Image2 = string.Format("{0}/api/userprofile/profileimage/{1}", "https://api.dating.example", MyDate.DateUserId);
        }

        public string InfoText => string.Format("{0} accepted!", DataProvider.DateProfile.Name);
    }
}
