/*
 * Messenger message that reports how many creator fields are filled in, for progress against the
 * total field count.
 */
using MvvmCross.Plugins.Messenger;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class CreatorProgressMessage : MvxMessage
    {
        public int FieldsComplete;

        public CreatorProgressMessage(object sender, int fieldsComplete) : base(sender)
        {
            FieldsComplete = fieldsComplete;
        }
    }
}
