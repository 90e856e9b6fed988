/*
 * Extends WebClient so every request it creates gets a settable timeout in milliseconds, 60000 by
 * default.
 */
using System;
using System.Net;

namespace Wormhole
{
    public class NewWebClient : WebClient
    {
        private int _timeout;

        public int Timeout
        {
            get => _timeout;
            set => _timeout = value;
        }

        public NewWebClient()
        {
            _timeout = 60000;
        }

        public NewWebClient(int timeout)
        {
            _timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var w = base.GetWebRequest(address);
            // Set on each new request, so changing Timeout affects later requests from this
            // client.
            w.Timeout = _timeout;
            return w;
        }
    }
}
