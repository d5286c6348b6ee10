/*
 * Carries a request-token reply's token and secret as settable strings, without logic.
 */
using UnityEngine;
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Twitter
{
    public class RequestTokenResponse
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
    }
}
