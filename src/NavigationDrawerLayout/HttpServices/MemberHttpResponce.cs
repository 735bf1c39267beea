/*
 * Fetches and posts the reference and member data the app uses: states, districts, units, market
 * rates, subscriptions, permissions, profiles, banners and app-version checks, plus one call each
 * through GetAsyncCovid and GetStateAsync. Each method makes a single call to a base-class helper,
 * deserialises the reply with Json.NET and swallows every exception, returning null, or 0 for int
 * results. POST methods also require a status of exactly 200 before reading the body. The methods
 * keep no state between calls, so they can run in any order.
 */
using Android.Provider;
using NavigationDrawerLayout.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
namespace NavigationDrawerLayout.HttpServices
{
    public class MemberHttpResponce : HttpServiceBase
    {
        /// <summary>
        /// Requests GetHTMLMessageByDate for the device and returns the reply's JSON string value,
        /// or null on failure.
        /// </summary>
        public async Task<string> GetMessageByDate(string deviceId)
        {
            try
            {
                string resp = await GetAsync($"GetHTMLMessageByDate?deviceId={deviceId}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<string>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Returns the User profile for the given id, or null when the call or parsing fails.
        /// </summary>
        public async Task<User> GetProfileDetails(int UserID)
        {
            try
            {
                string resp = await GetAsync($"GetProfileDetails?UserID={UserID}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<User>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts a single State object to PostDistrict and returns the server's JSON string reply.
        /// </summary>
        internal async Task<string> PostDistrict(State obj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(obj);

                HttpResponseMessage responseMessage = await PostAsync("PostDistrict", bodyString);
                responseMessage.EnsureSuccessStatusCode();

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<string>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the base class's GetStateAsync rather than GetAsync with an endpoint name, so the
        /// request it makes is decided there. The reply must be a JSON array of State.
        /// </summary>
        public async Task<List<State>> GetStates()
        {
            try
            {
                string resp = await GetStateAsync();

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<State>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The state name is escaped and null becomes empty, so "West Bengal" is sent as
        /// West%20Bengal.
        /// </summary>
        internal async Task<List<PotatoType>> GetAllPotatotype(string stateName)
        {
            try
            {
                string resp = await GetAsync($"PotatoType_GetAllStateWise?StateName={Uri.EscapeDataString(stateName ?? "")}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<PotatoType>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }



        /// <summary>
        /// Serialises the whole list as one JSON array, so an empty list is still posted, as [].
        /// </summary>
        internal async Task<string> PostStates(List<State> model)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(model);

                HttpResponseMessage responseMessage = await PostAsync("PostStates", bodyString);
                responseMessage.EnsureSuccessStatusCode();

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<string>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal async Task<List<SubscriptionMaster>> SubscriptionCategory_GetAll()
        {
            try
            {
                string resp = await GetAsync($"SubscriptionCategory_GetAll");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<SubscriptionMaster>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the subscription to InitiateTransaction and returns a new SubscriptionMaster built
        /// from the reply. The model passed in is not updated.
        /// </summary>
        internal async Task<SubscriptionMaster> GetTransactionId(SubscriptionMaster model)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(model);

                HttpResponseMessage responseMessage = await PostAsync("InitiateTransaction", bodyString);
                responseMessage.EnsureSuccessStatusCode();

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<SubscriptionMaster>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Calls the same GetHTMLMessageByDate endpoint as GetMessageByDate, but adds a date
        /// parameter in whatever format the caller passes.
        /// </summary>
        public async Task<string> GetPreviousRate(string deviceId,string date)
        {
            try
            {
                string resp = await GetAsync($"GetHTMLMessageByDate?deviceId={deviceId}&date={date}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<string>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }

        public async Task<List<District>> GetAllDistricts()
        {
            try
            {
                string resp = await GetAsync($"GetAllDistricts");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<District>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Uses the same escaping as GetAllPotatotype, so a null statename is sent as an empty
        /// StateName value.
        /// </summary>
        public async Task<List<District>> GetAllDistrictsByState(string statename)
        {
            try
            {
                string resp = await GetAsync($"GetAllDistrictsByStateName?StateName={Uri.EscapeDataString(statename ?? "")}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<District>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// GetAllBlock is parsed into Unit objects, the same type that Unit_GetAll_ByDistrictId
        /// returns.
        /// </summary>
        public async Task<List<Unit>> GetAllBlock()
        {
            try
            {
                string resp = await GetAsync($"GetAllBlock");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<Unit>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }



        public async Task<List<DateRangeTypeModel>> GetAllDateRangeType()
        {
            try
            {
                string resp = await GetAsync($"GetAllDateRangeType");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<DateRangeTypeModel>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }





        public async Task<List<Unit>> Unit_GetAll_ByDistrictId(int DistrictId)
        {
            try
            {
                string resp = await GetAsync($"Unit_GetAll_ByDistrictId?DistrictId={DistrictId}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<Unit>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the unit's market rate and returns the server's JSON string. Null stands for any
        /// failure.
        /// </summary>
        internal async Task<string>  UnitWiseMarketRate_Save(UnitWiseMarketRateViewModel obj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(obj);

                HttpResponseMessage responseMessage = await PostAsync("UnitWiseMarketRate_Save", bodyString);
                responseMessage.EnsureSuccessStatusCode();

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<string>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns a single rate object for the unit, not a list.
        /// </summary>
        internal async Task <UnitWiseMarketRateViewModel>UnitWiseMarketRate_Get_ByUnitId(int UnitId)
        {
            try
            {
                string resp = await GetAsync($"UnitWiseMarketRate_Get_ByUnitId?UnitId={UnitId}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<UnitWiseMarketRateViewModel>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Permissions come back as a User object. Null means the call failed or the server
        /// returned JSON null.
        /// </summary>
        internal async Task <User> GetPermission(int UserID)
        {
            try
            {
                string resp = await GetAsync($"GetPermission?UserID={UserID}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<User>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the version code and user id and returns the int reply as is. Every failure also
        /// gives 0.
        /// </summary>
        internal async Task<int>CheckUpdateAppVersioncode(int Versioncode, int UserId)
        {
            try
            {
                string resp = await GetAsync($"CheckUpdateAppVersioncode?Versioncode={Versioncode}&UserId={UserId}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<int>(resp);
                }

                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads GetAllStates through GetAsync, unlike GetStates, which goes through GetStateAsync.
        /// </summary>
        internal async Task<List<State>> GetAllStates()
        {
            try
            {
                string resp = await GetAsync($"GetAllStates");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<State>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Posts the edited profile and returns the server's copy. The local vm is not modified.
        /// </summary>
        public async Task<User> UpdateUserProfile(User vm)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(vm);

                HttpResponseMessage responseMessage = await PostAsync("UpdateUserProfile", bodyString);
                responseMessage.EnsureSuccessStatusCode();


                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<User>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads data.json through GetAsyncCovid, a separate base-class helper. The body must be a
        /// JSON object whose values are arrays of CovidReportModel. Only the "statewise" array is
        /// returned, and other keys are ignored.
        /// </summary>
        public async Task<List<CovidReportModel>> CovidReportModel()
        {
            try
            {
                string resp = await GetAsyncCovid($"data.json");

                if (resp != null)
                {
                     Dictionary<string, List<CovidReportModel>> dic  =JsonConvert.DeserializeObject<Dictionary<string, List<CovidReportModel>>>(resp);

                    List<CovidReportModel> model = new List<CovidReportModel>();

                    // TryGetValue overwrites model, so the list created above is discarded. An
                    // absent key returns null. A JSON null body leaves dic null, so TryGetValue
                    // throws and the catch returns null.
                    if (dic.TryGetValue("statewise", out model))
                    {
                        return model;
                    }
                   
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }

        internal async Task<List<SupplierType>> GetAllSuppliers()
        {
            try
            {
                string resp = await GetAsync($"SupplierType_GetAll");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<SupplierType>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal async Task<List<BannerImageViewModel>> GetAllBannerImage()
        {
            try
            {
                string resp = await GetAsync($"BannerImageGetAll");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<BannerImageViewModel>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
