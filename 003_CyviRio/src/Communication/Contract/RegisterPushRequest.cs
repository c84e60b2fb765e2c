/*
 * This is the request body for UserEndpoint.RegisterPush, holding the device's registration id
 * string.
 */
namespace CyviRio.Communication.Contract
{
    public class RegisterPushRequest
    {
        public string registrationId { get; set; }
    }
}
