/*
 * Shared base for the endpoint clients. It holds the service URL and Basic-auth credentials, which
 * come either from app settings or from constructor arguments. ProcessRequest sends a subclass's
 * prepared RestRequest with those credentials. Each call builds a new RestClient, so Timeout is
 * read at send time.
 */
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Configuration;

namespace Brineria.API.Client
{
    public abstract class BaseAPI
    {
        private string _brineriaApiUrl { get; set; }
        private string _brineriaApiUser { get; set; }
        private string _brineriaApiPassword { get; set; }
        /// <summary>
        /// Milliseconds passed to RestClient.Timeout on every call, so 90000 is 90 seconds; a
        /// change applies from the next request.
        /// </summary>
        public int Timeout { get; set; } = 90000;

        public BaseAPI()
        {
            _brineriaApiUrl = GetRequiredSetting("BrineriaApiUrl");
            _brineriaApiUser = GetRequiredSetting("BrineriaApiUser");
            _brineriaApiPassword = GetRequiredSetting("BrineriaApiPassword");
        }

        public BaseAPI(string url, string user, string password)
        {
            _brineriaApiUrl = url;
            _brineriaApiUser = user;
            _brineriaApiPassword = password;
        }

        private string GetRequiredSetting(string settingKey)
        {
            var settingValue = ConfigurationManager.AppSettings[settingKey];
            // Null and empty both fail, so a key present with an empty value stops construction
            // just like a missing key.
            if (String.IsNullOrEmpty(settingValue)) throw new ApplicationException(string.Format("Could not find an app setting value for {0}.  Please add an app setting value for {0} in your web.config or app.config file.", settingKey));

            return settingValue;
        }

        protected IRestResponse<T> ProcessRequest<T>(RestRequest request) where T : new()
        {
            var client = new RestClient(_brineriaApiUrl);
            client.Timeout = Timeout;
            client.Authenticator = new HttpBasicAuthenticator(_brineriaApiUser, _brineriaApiPassword);

            var response = client.Execute<T>(request);
            return response;
        }  
        
        /// <summary>
        /// Must stay above RequestAcceptHeader, because static initializers run in textual order
        /// and RequestAcceptHeader reads this value.
        /// </summary>
        protected static string ApiVersion { get; } = "2";
        /// <summary>
        /// With ApiVersion "2" this gives "application/vnd.brineria.v2+json"; every endpoint sends
        /// it as the Accept header.
        /// </summary>
        protected static string RequestAcceptHeader { get; } = $"application/vnd.brineria.v{ApiVersion}+json";

    }
}
