using Newtonsoft.Json;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace NavigationDrawerLayout.HttpServices
{
    class AreaManagerHttpService : HttpServiceBase
    {
        public async Task<List<AgentSMSPaymentModel>> SMSPaymentlistGetAsync(AgentSMSPaymentModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("SMSMemberList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<List<AgentSMSPaymentModel>>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<List<MemberMasterModel>> AgentPaymentlistGetAsync(MemberMasterModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("LoadMemberList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<List<MemberMasterModel>>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<List<SMSPaymentModel>> GetSMSCategorylistAsync(int SMSMemberId)
        {
            try
            {
                var resp = await GetAsync($"SMSCategoryWiseDetail?SMSMemberId={SMSMemberId}");

                if (resp != null)
                {
                    var user = JsonConvert.DeserializeObject<List<SMSPaymentModel>>(resp);
                    return user;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<List<MemberPaymentCategoryWise>> GetMemberCategorylistAsync(MemberPaymentCategoryWise vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("MemberPaymentCategoryWiseDetails", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<List<MemberPaymentCategoryWise>>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<string> SaveSmsPayment(SMSPaymentModel SMSMemberId)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(SMSMemberId);
                var responseMessage = await PostAsync("SMSPaymentSave", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<string>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<string> SaveMemberPayment(MakePaymentModel MemberId)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(MemberId);
                var responseMessage = await PostAsync("MemberPaymentSave", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<string>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<List<MemberPaymentReport>> MemberPaymentReportPostAsync(MemberPaymentReport vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("LoadPaymentReportList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<List<MemberPaymentReport>>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public async Task<List<SMSPaymentReportModel>> SMSPaymentReportPostAsync(SMSPaymentReportModel vm)
        {
            try
            {
                var bodyString = JsonConvert.SerializeObject(vm);
                var responseMessage = await PostAsync("LoadSMSPaymentReportList", bodyString);
                responseMessage.EnsureSuccessStatusCode();
                if ((int)responseMessage.StatusCode != 200)
                    throw new Exception();
                var resp = await responseMessage.Content.ReadAsStringAsync();
                var user = JsonConvert.DeserializeObject<List<SMSPaymentReportModel>>(resp);
                return user;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
