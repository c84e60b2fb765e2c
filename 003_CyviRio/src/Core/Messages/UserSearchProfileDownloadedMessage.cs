/*
 * Messenger message reporting whether downloading the user's search profile succeeded, through its
 * IsSuccess flag.
 */
using CyviRio.Communication.Contract.DataObjects;
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class UserSearchProfileDownloadedMessage : MvxMessage
    {
        public bool IsSuccess;
        public UserSearchProfileDownloadedMessage(object sender, bool isSuccess) : base(sender)
        {
            this.IsSuccess = isSuccess;
        }
    }
}
