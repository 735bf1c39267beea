/*
 * Wraps server calls for sign-in, registration, OTP, business profiles, complaints, payments and
 * error reports, each as one request through the base class's PostAsync or GetAsync. POST methods
 * serialise their argument to JSON, require a 200 reply and deserialise the body into the return
 * type. GET methods build a query string and deserialise the returned text. Every method catches
 * all exceptions and reports failure as null, or 0 for int results, so callers must check for
 * those values rather than catch errors.
 */
using NavigationDrawerLayout.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
namespace NavigationDrawerLayout.HttpServices
{
    class LoginHttpServices : HttpServiceBase
    {

        
       
        /// <summary>
        /// Sends the whole User as the JSON body to the Login endpoint and returns the User the
        /// server sends back. Any failure along the way, from transport to parsing, yields null.
        /// </summary>
        public async Task<User> LoginAsync(User vm)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(vm);

                HttpResponseMessage responseMessage = await PostAsync("Login", bodyString);
                // EnsureSuccessStatusCode throws for any status outside 200–299, and the check
                // below narrows that further. A 201 or 204 reply also throws, so only exactly 200
                // reaches body parsing.
                responseMessage.EnsureSuccessStatusCode();

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                // If the body is the JSON literal null, DeserializeObject returns null, so a null
                // result can mean either a failure or an empty reply.
                return JsonConvert.DeserializeObject<User>(resp);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts the User to SaveDeviceTokenFromMobile and expects the body to be a JSON string,
        /// such as "\"ok\"". A bare unquoted word fails to parse and produces null.
        /// </summary>
        public async Task<string> DeviceTokenAsync(User user)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(user);

                HttpResponseMessage responseMessage = await PostAsync("SaveDeviceTokenFromMobile", bodyString);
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
        /// Posts to the same Login endpoint as LoginAsync and handles the reply identically, so the
        /// two differ only in name. Any difference in outcome comes from the User fields the caller
        /// fills in.
        /// </summary>
        public async Task<User> MemberLoginAsync(User vm)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(vm);

                HttpResponseMessage responseMessage = await PostAsync("Login", bodyString);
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
        /// Registers a user through SignUpUser and returns the server's version of the record. Null
        /// covers transport errors, non-200 replies and malformed JSON alike.
        /// </summary>
        public async Task<User> SignUpUser(User vm)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(vm);

                HttpResponseMessage responseMessage = await PostAsync("SignUpUser", bodyString);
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
        /// Null arguments become empty strings and each text value is percent-escaped. A name like
        /// "A &amp; B" therefore travels as A%20%26%20B instead of splitting the query. DistrictId
        /// is an int and goes in as written.
        /// </summary>
        internal async Task<List<User>>GetUserDetails(string contactNo, string Name, string  StateName, int DistrictId)
        {
            try
            {
                string resp = await GetAsync($"UserDetailsGetByContactNo?ContactNo={Uri.EscapeDataString(contactNo ?? "")}&Name={Uri.EscapeDataString(Name ?? "")}&StateName={Uri.EscapeDataString(StateName ?? "")}&DistrictId={DistrictId}");

                // A null from GetAsync is passed on as null rather than as an empty list.
                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<User>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches the payment rows for one user. The int id needs no escaping, and a zero or
        /// negative id is sent unchanged.
        /// </summary>
        internal async Task<List<PaymentDetailsViewModel>>PaymentDetailsGetByUserId(int UserId)
        {
            try
            {
                string resp = await GetAsync($"PaymentDetailsGetByUserId?UserId={UserId}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<PaymentDetailsViewModel>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Posts the business profile and returns the server's JSON string reply. A network failure
        /// and a rejected profile both give null, so callers cannot tell them apart.
        /// </summary>
        internal async Task<string>SaveBusinessProfile(BusinessProfileViewModel obj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(obj);

                HttpResponseMessage responseMessage = await PostAsync("SaveBusinessProfile", bodyString);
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
        /// Same request and reply handling as SaveBusinessProfile, but against PostComplaint with a
        /// ComplaintMasterModel body.
        /// </summary>
        internal async Task<string>PostComplaint(ComplaintMasterModel obj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(obj);

                HttpResponseMessage responseMessage = await PostAsync("PostComplaint", bodyString);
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
        /// Returns the int the server sends back. On any failure the catch yields 0, so a genuine
        /// reply of 0 and a failed call look the same to the caller.
        /// </summary>
        internal async Task<int>PostExceptionErrorByUser(ErrorInfoMasterViewModel obj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(obj);

                HttpResponseMessage responseMessage = await PostAsync("PostExceptionErrorByUser", bodyString);
                responseMessage.EnsureSuccessStatusCode();

                if (responseMessage.StatusCode != HttpStatusCode.OK)
                    throw new Exception();

                string resp = await responseMessage.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<int>(resp);
            }
            catch (Exception)
            {
                return 0;
            }
        }



        /// <summary>
        /// A body of JSON null yields null, while an empty array [] yields an empty list.
        /// </summary>
        internal async Task<List<ComplaintMasterModel>>ComplaintMasterGetByUserId(int UserId)
        {
            try
            {
                string resp = await GetAsync($"ComplaintMasterGetByUserId?UserId={UserId}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<ComplaintMasterModel>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Asks the GetOTP endpoint about the given number and parses the reply as a User. A null
        /// number is sent as an empty MobileNo value.
        /// </summary>
        internal async Task<User>SendContactNo(string contactNo)
        {
            try
            {
                string resp = await GetAsync($"GetOTP?MobileNo={Uri.EscapeDataString(contactNo ?? "")}");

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
        /// The query key is sent as UserID, unlike the UserId spelling used by the payment and
        /// complaint queries.
        /// </summary>
        internal async Task<BusinessProfileViewModel> GetBusinessProfile(int UserID)
        {
            try
            {
                string resp = await GetAsync($"GetBusinessProfileByUserId?UserID={UserID}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<BusinessProfileViewModel>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts the edited User to ModificationSignUpUser. This method and the three Registration
        /// methods below share the same post-and-parse steps and differ only in the endpoint name.
        /// </summary>
        internal async Task<User> ModificationSignUpUser(User usrobj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(usrobj);

                HttpResponseMessage responseMessage = await PostAsync("ModificationSignUpUser", bodyString);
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
        /// The whole User is serialised, so every field the caller set is sent whether or not this
        /// step uses it.
        /// </summary>
        internal async Task<User> UserPhoneNumberRegistration(User usrobj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(usrobj);

                HttpResponseMessage responseMessage = await PostAsync("UserPhoneNumberRegistration", bodyString);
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

        internal async Task<User> UserAddressRegistration(User usrobj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(usrobj);

                HttpResponseMessage responseMessage = await PostAsync("UserAddressRegistration", bodyString);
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

        internal async Task<User> UserDetailsRegistration(User usrobj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(usrobj);

                HttpResponseMessage responseMessage = await PostAsync("UserDetailsRegistration", bodyString);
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
        /// Both strings are escaped, with null turned into empty, so a device id containing '+' or
        /// '/' arrives intact. A reply body that is not a JSON integer throws inside the try and
        /// yields 0.
        /// </summary>
        internal async Task<int> GetAsyncUserChecking(string mobileNo, string deviceId)
        {
            try
            {
                string resp = await GetAsync($"UserChecking?MobileNo={Uri.EscapeDataString(mobileNo ?? "")}&DeviceId={Uri.EscapeDataString(deviceId ?? "")}");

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
        /// Posts to OTPLogin instead of Login, and parses the reply as a User just as the password
        /// login paths do.
        /// </summary>
        internal async Task<User>ViaOTPLoginAsync(User vm)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(vm);

                HttpResponseMessage responseMessage = await PostAsync("OTPLogin", bodyString);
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
        /// Paged search over business profiles. The text filters are escaped as in GetUserDetails,
        /// and the ints are appended as given, so page 2 of district 5 adds
        /// &amp;DistrictId=5&amp;PageNumber=2.
        /// </summary>
        internal async Task<List<BusinessProfileViewModel>> GetBusinessProfileDetails(string contactNo, string name, string staname, int districtId, int PageNumber)
        {
            try
            {
                string resp = await GetAsync($"BusinessDetailsGetByContactNo?ContactNo={Uri.EscapeDataString(contactNo ?? "")}&Name={Uri.EscapeDataString(name ?? "")}&StateName={Uri.EscapeDataString(staname ?? "")}&DistrictId={districtId}&PageNumber={PageNumber}");

                if (resp != null)
                {
                    return JsonConvert.DeserializeObject<List<BusinessProfileViewModel>>(resp);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts to SaveBusinessProfileTest with the same handling as SaveBusinessProfile.
        /// </summary>
        internal async Task<string> SaveBusinessProfileTest(BusinessProfileViewModel obj)
        {
            try
            {
                string bodyString = JsonConvert.SerializeObject(obj);

                HttpResponseMessage responseMessage = await PostAsync("SaveBusinessProfileTest", bodyString);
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
    }
}
