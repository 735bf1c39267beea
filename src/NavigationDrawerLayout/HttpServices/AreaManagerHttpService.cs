/*
 * Wraps the area-manager endpoints of the main API. Each method serializes its model to JSON,
 * posts it through HttpServiceBase (or, for the category lookup, issues a GET) and deserializes
 * the reply into a list or a string. Every request goes to the base class's BaseUrl, and each
 * instance uses its own HttpClient created by the base constructor. Every failure path returns
 * null instead of throwing: a transport exception, a non-200 status, or JSON that does not fit the
 * target type. Callers must therefore check for null, and cannot tell these causes apart.
 */
using Newtonsoft.Json;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace NavigationDrawerLayout.HttpServices
{
    class AreaManagerHttpService : HttpServiceBase
    {
        /// <summary>
        /// Posts the model's JSON to SMSMemberList and returns the list the server sends back, or
        /// null on any failure.
        /// </summary>
        public async Task<List<AgentSMSPaymentModel>> SMSPaymentlistGetAsync(AgentSMSPaymentModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("SMSMemberList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                // EnsureSuccessStatusCode throws only for codes outside 200–299. This check also
                // rejects other 2xx codes such as 201 or 204, so only a 200 reply reaches
                // deserialization.
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                // A body of JSON null also yields null here, which looks the same to the caller as
                // a failure.
                return JsonConvert.DeserializeObject<List<AgentSMSPaymentModel>>(resp);
            }
            catch (Exception)
            {
                // This also catches exceptions from PostAsync itself, such as a malformed URI or a
                // network error, because the base PostAsync has no catch of its own.
                return null;
            }
        }
        /// <summary>
        /// Follows the same post, check and deserialize flow as SMSPaymentlistGetAsync, against
        /// LoadMemberList and typed for MemberMasterModel.
        /// </summary>
        public async Task<List<MemberMasterModel>> AgentPaymentlistGetAsync(MemberMasterModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("LoadMemberList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<MemberMasterModel>>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Sends a GET with the id in the query string instead of a JSON body; for example, id 42
        /// requests SMSCategoryWiseDetail?SMSMemberId=42 under BaseUrl.
        /// </summary>
        public async Task<List<SMSPaymentModel>> GetSMSCategorylistAsync(int SMSMemberId)
        {
            try
            {
                var resp = await GetAsync($"SMSCategoryWiseDetail?SMSMemberId={SMSMemberId}");

                // GetAsync already returns null on network errors or non-success codes, and this
                // check passes those failures on as null. A body that does not parse still throws
                // and ends in the catch.
                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<SMSPaymentModel>>(resp);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts the filter model and returns the category-wise rows, using the same type for the
        /// request and for each row.
        /// </summary>
        public async Task<List<MemberPaymentCategoryWise>> GetMemberCategorylistAsync(MemberPaymentCategoryWise vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("MemberPaymentCategoryWiseDetails", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<MemberPaymentCategoryWise>>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Decodes the reply as a JSON string, so the body must be a quoted JSON string such as
        /// "Saved". Bare unquoted text fails to parse and yields null.
        /// </summary>
        public async Task<string> SaveSmsPayment(SMSPaymentModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("SMSPaymentSave", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<string>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the same save flow as SaveSmsPayment, against MemberPaymentSave and taking a
        /// MakePaymentModel.
        /// </summary>
        public async Task<string> SaveMemberPayment(MakePaymentModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("MemberPaymentSave", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<string>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The request and every returned row share the MemberPaymentReport type, and filter fields
        /// such as FromDate and ToDate travel in the posted body.
        /// </summary>
        public async Task<List<MemberPaymentReport>> MemberPaymentReportPostAsync(MemberPaymentReport vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("LoadPaymentReportList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<MemberPaymentReport>>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The SMS counterpart of MemberPaymentReportPostAsync, posting to LoadSMSPaymentReportList
        /// with the same null-on-failure handling.
        /// </summary>
        public async Task<List<SMSPaymentReportModel>> SMSPaymentReportPostAsync(SMSPaymentReportModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("LoadSMSPaymentReportList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<SMSPaymentReportModel>>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
