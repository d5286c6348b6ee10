/*
 * Carries an access-token reply's token, secret, user id and screen name as settable strings,
 * without logic.
 */
using UnityEngine;
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Twitter
{
    public class AccessTokenResponse
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
		public string UserId { get; set; }
		public string ScreenName { get; set; }
    }
}
