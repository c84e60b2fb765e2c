/*
 * Holds one static, publicly writable list of permission scope strings for Facebook, shared by all
 * code that reads FacebookSettings.
 */
using System.Collections.Generic;

namespace CyviRio.Core.Facebook
{
    public class FacebookSettings
    {
		public static List<string> Permissions = new List<string> { "public_profile", "email", "user_likes", "user_work_history", "user_education_history", "user_birthday", "user_photos", "user_friends", "user_religion_politics", "user_about_me"};
	}
}
