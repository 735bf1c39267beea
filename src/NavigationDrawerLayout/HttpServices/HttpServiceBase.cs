/*
 * Provides the HTTP plumbing that service classes such as AreaManagerHttpService inherit: a
 * per-instance HttpClient, plus helpers that build a full URL from one of three base addresses.
 * The GET helpers catch every exception and return either the body text or null. PostAsync returns
 * the raw response, lets exceptions through and leaves status handling to its caller.
 */
using Newtonsoft.Json;
using NavigationDrawerLayout.Model;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace NavigationDrawerLayout.HttpServices
{
    public class HttpServiceBase
    {
        protected HttpClient _httpClient;
        protected HttpRequestMessage _httpRequestMessage;
        #region Api Base Url
        /// <summary>
        /// These are read once, when the type is first used, and a set environment variable wins
        /// over the built-in host. apiPath is appended by plain string concatenation, so an
        /// override must end with a slash as the defaults do.
        /// </summary>
        protected static readonly string BaseUrl = Environment.GetEnvironmentVariable("API_BASE_URL") ?? "https://api.growers.example/api/apimain/";
        protected static readonly string CovidBaseUrl = Environment.GetEnvironmentVariable("COVID_BASE_URL") ?? "https://api.covid19india.org/";
        /// <summary>
        /// This is a complete document address rather than a prefix, and GetStateAsync fetches it
        /// unchanged.
        /// </summary>
        protected static readonly string StateBaseUrl = Environment.GetEnvironmentVariable("STATE_DATA_URL") ?? "https://api.covidindiatracker.com/state_data.json";


        #endregion
        public HttpServiceBase()
        {
            #region Http Client
            var httpClientHandler = new HttpClientHandler();
            _httpClient = new HttpClient(httpClientHandler);
            #endregion
        }
        public async Task<string> GetStateAsync()
        {
            try
            {
                var responseMessage = await _httpClient.GetAsync(new Uri(StateBaseUrl));
                responseMessage.EnsureSuccessStatusCode();
                return await responseMessage.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<string> GetAsync(string apiPath)
        {
            try
            {
                var responseMessage = await _httpClient.GetAsync(new Uri(BaseUrl + apiPath));
                responseMessage.EnsureSuccessStatusCode();
                return await responseMessage.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<string> GetAsyncCovid(string apiPath)
        {
            try
            {
                var responseMessage = await _httpClient.GetAsync(new Uri(CovidBaseUrl + apiPath));
                responseMessage.EnsureSuccessStatusCode();
                return await responseMessage.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<HttpResponseMessage> PostAsync(string apiPath, string content)
        {
            // Each call replaces the shared field, so it holds only the most recent request built
            // by this instance.
            _httpRequestMessage = new HttpRequestMessage();
            _httpRequestMessage.Content = new StringContent(content, Encoding.UTF8, "application/json");
            _httpRequestMessage.Method = HttpMethod.Post;
            _httpRequestMessage.RequestUri = new Uri(BaseUrl + apiPath);
            return await _httpClient.SendAsync(_httpRequestMessage);
        }
    }
}
