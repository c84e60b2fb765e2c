/*
 * These are the request and response bodies for Facebook login: the access token sent out, and the
 * authentication token and user id returned.
 */
namespace CyviRio.Communication.Contract.Login
{


    public class LoginFacebookRequest
    {
        public string access_token { get; set; }
    }


    public class LoginResponse
    {
        public string AuthenticationToken { get; set; }

        public User User { get; set; }
    }

    public class User
    {
        public string UserId { get; set; }
    }
}
