/*
 * Single-method contract that takes a phone number string to dial.
 */
namespace CyviRio.Core.Infrastructure
{
    public interface IDialPhoneNumber
    {
        void Dial(string number);
    }
}
