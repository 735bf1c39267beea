// Stand-in for the app's backend web API (https://api.growers.example/api/apimain/): the JSON endpoints the app
// calls, each answered from the store and the request. Query keys match case-insensitively.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StandIn.Server
{
    static class Api
    {
        const int PageSize = 5;

        static string Q(IQueryCollection q, string key) => q[key].ToString().Trim();
        static int N(IQueryCollection q, string key) => int.TryParse(Q(q, key), out var n) ? n : 0;
        static bool Has(string value, string part) => part == "" || (value ?? "").Contains(part, StringComparison.OrdinalIgnoreCase);
        static bool InState(string value, string state) =>
            state == "" || state.Equals("SELECT", StringComparison.OrdinalIgnoreCase) || state.Equals(value ?? "", StringComparison.OrdinalIgnoreCase);
        static List<T> NullIfEmpty<T>(IEnumerable<T> items) { var l = items.ToList(); return l.Count == 0 ? null : l; }
        static User Fail(string msg) => new User { UserId = 0, Msg = msg };
        static User Profile(User u, string msg = null) => new User
        {
            UserId = u.UserId, UserName = u.UserName, LoginId = u.LoginId, MobileNo = u.MobileNo, PrimaryContactNo = u.PrimaryContactNo,
            Email = u.Email, Address = u.Address, Block = u.Block, PinCode = u.PinCode, DistrictId = u.DistrictId, District = u.District,
            State = u.State, PortalMemberAmt = u.PortalMemberAmt, IsYearlySMSSubscriber = u.IsYearlySMSSubscriber, IsAdmin = u.IsAdmin,
            IsActive = u.IsActive, selectlanguage = u.selectlanguage, Msg = msg
        };
        static string FinancialYear(DateTime d) => d.Month >= 4 ? $"{d.Year}-{d.Year + 1}" : $"{d.Year - 1}-{d.Year}";

        public static void Map(WebApplication app, StandInServer server)
        {
            var s = server.Store;
            void Get(string name, Func<IQueryCollection, object> answer) =>
                app.MapGet("/api/apimain/" + name, (HttpContext c) => server.SendJson(c, () => answer(c.Request.Query)));
            void Post<T>(string name, Func<T, object> answer) where T : class =>
                app.MapPost("/api/apimain/" + name, async (HttpContext c) =>
                {
                    T body = null;
                    try { body = await JsonSerializer.DeserializeAsync<T>(c.Request.Body, StandInServer.Json); } catch (JsonException) { }
                    if (body == null) { c.Response.StatusCode = 400; return; }
                    await server.SendJson(c, () => answer(body));
                });

            // Users: registration in three steps, login, OTP, device check, profile.
            Post<User>("UserPhoneNumberRegistration", b =>
            {
                var number = (b.LoginId ?? b.PrimaryContactNo ?? "").Trim();
                if (number.Length != 10 || !number.All(char.IsDigit)) return Fail("Please Enter a Valid 10 Digit Mobile Number.");
                var u = s.UserByLogin(number);
                if (u != null && !string.IsNullOrEmpty(u.Password)) return Fail("This Mobile Number is Already Registered. Please Login.");
                if (u == null) s.Users.Add(u = new User { UserId = s.Users.Max(x => x.UserId) + 1, LoginId = number, MobileNo = number, IsActive = true });
                u.PrimaryContactNo = b.PrimaryContactNo ?? number; u.DeviceId = b.DeviceId ?? ""; u.selectlanguage = b.selectlanguage;
                return new User { UserId = u.UserId, LoginId = number, Msg = "Mobile Number Registered Successfully" };
            });
            Post<User>("UserAddressRegistration", b =>
            {
                var u = s.UserById(b.UserId);
                var d = s.DistrictById(b.DistrictId);
                if (u == null || !string.IsNullOrEmpty(u.Password)) return Fail("User Not Found. Please Register Again.");
                if (d == null) return Fail("Please Select District");
                u.Block = b.Block; u.DistrictId = d.DistrictId; u.District = d.DistrictName; u.State = d.State;
                u.selectlanguage = b.selectlanguage ?? u.selectlanguage;
                return new User { UserId = u.UserId, LoginId = u.LoginId, Msg = "Address Saved Successfully" };
            });
            Post<User>("UserDetailsRegistration", b =>
            {
                var u = s.UserById(b.UserId);
                if (u == null || !string.IsNullOrEmpty(u.Password) || (!string.IsNullOrEmpty(b.LoginId) && b.LoginId != u.LoginId))
                    return Fail("User Not Found. Please Register Again.");
                if (string.IsNullOrWhiteSpace(b.UserName)) return Fail("Please Enter Your Name");
                if (string.IsNullOrWhiteSpace(b.Password)) return Fail("Please Enter Password");
                u.UserName = b.UserName.Trim(); u.Password = b.Password;
                return new User { UserId = u.UserId, LoginId = u.LoginId, UserName = u.UserName, Msg = "Registration Completed Successfully. Please Login." };
            });
            Post<User>("OTPLogin", b =>
            {
                var u = s.UserByLogin(b.LoginId?.Trim());
                if (u == null || string.IsNullOrEmpty(u.Password)) return Fail("This Mobile Number is not Registered. Please Sign Up.");
                if (b.flag != 1 && b.flag != 2) return Fail("Invalid Login Type");
                if (b.flag == 1 && b.Password != u.Password) return Fail("Wrong Password. Please Enter Correct Password.");
                if (b.flag == 2 && (string.IsNullOrEmpty(u.OTP) || b.OTP != u.OTP)) return Fail("Please Enter Correct OTP Number!");
                if (b.flag == 2) u.OTP = null; // an OTP logs in once
                u.DeviceId = b.DeviceId ?? "";
                var r = Profile(u, u.DeviceId == "" ? "Logout Successfully" : "Login Successfully");
                r.Password = u.Password;
                return r;
            });
            Get("GetOTP", q =>
            {
                var number = Q(q, "MobileNo");
                var u = s.UserByLogin(number);
                if (u == null || string.IsNullOrEmpty(u.Password)) return Fail("This Mobile Number is not Registered. Please Sign Up.");
                u.OTP = Random.Shared.Next(100000, 1000000).ToString();
                server.AddLog($"SMS to {number}: Your OTP is {u.OTP}");
                return new User { UserId = u.UserId, LoginId = u.LoginId, OTP = u.OTP, Msg = $"OTP has been sent to {number}" };
            });
            Get("UserChecking", q =>
            {
                var u = s.UserByLogin(Q(q, "MobileNo"));
                return u != null && (u.DeviceId ?? "") == Q(q, "DeviceId") ? 1 : 0;
            });
            Get("GetPermission", q =>
            {
                var u = s.UserById(N(q, "UserID"));
                if (u == null) return Fail("User Not Found");
                bool sms = u.IsYearlySMSSubscriber, portal = u.PortalMemberAmt != 0;
                var r = Profile(u, sms && portal ? "You are a subscriber."
                    : sms ? "Your yearly SMS subscription does not include the portal. Please take the portal membership."
                    : portal ? "Your portal membership does not include the yearly SMS subscription. Please subscribe."
                    : "You have not subscribed yet. Please subscribe to see the daily potato market rates.");
                return r;
            });
            Get("GetProfileDetails", q => s.UserById(N(q, "UserID")) is User u ? Profile(u) : Fail("User Not Found"));
            Post<User>("UpdateUserProfile", b =>
            {
                var u = s.UserById(b.UserId);
                if (u == null) return null;
                var d = s.DistrictById(b.DistrictId);
                if (d != null) { u.DistrictId = d.DistrictId; u.District = d.DistrictName; u.State = d.State; }
                u.UserName = string.IsNullOrWhiteSpace(b.UserName) ? u.UserName : b.UserName.Trim();
                u.Block = b.Block; u.Address = b.Address; u.Email = b.Email; u.PinCode = b.PinCode;
                u.PrimaryContactNo = b.PrimaryContactNo ?? u.PrimaryContactNo;
                return Profile(u, "Profile Updated Successfully");
            });
            Post<User>("SaveDeviceTokenFromMobile", b =>
            {
                var u = s.UserById(b.UserId);
                if (u == null) return "User Not Found";
                u.DeviceToken = b.DeviceToken;
                return "Device Token Saved Successfully";
            });
            Get("UserDetailsGetByContactNo", q =>
            {
                string no = Q(q, "ContactNo"), name = Q(q, "Name"), state = Q(q, "StateName");
                int district = N(q, "DistrictId");
                return NullIfEmpty(s.Users.Where(u => !string.IsNullOrEmpty(u.Password) && (Has(u.LoginId, no) || Has(u.MobileNo, no))
                    && Has(u.UserName, name) && InState(u.State, state) && (district == 0 || u.DistrictId == district)).Select(u => Profile(u)));
            });
            Get("CheckUpdateAppVersioncode", q => N(q, "Versioncode") < s.AppVersionCode ? 0 : 1);
            Post<ErrorInfoMasterViewModel>("PostExceptionErrorByUser", b =>
            {
                b.ErrorInfoId = s.Errors.Count + 1;
                s.Errors.Add(b);
                server.AddLog($"Error from {b.ErrorSource} ({b.MobileNo}): {b.ErrorDescription}");
                return b.ErrorInfoId;
            });

            // Places, units and lists for the spinners.
            Get("GetAllStates", q => s.States);
            Get("GetAllDistricts", q => s.Districts);
            Get("GetAllDistrictsByStateName", q => s.Districts.Where(d => d.State.Equals(Q(q, "StateName"), StringComparison.OrdinalIgnoreCase)).ToList());
            Get("Unit_GetAll_ByDistrictId", q => s.Units.Where(u => u.DistrictId == N(q, "DistrictId")).ToList());
            // The market-trend screen adds no "SELECT" row of its own, yet alerts when the block or range chosen is 0.
            Get("GetAllBlock", q => new[] { new Unit { BlockId = 0, Blockname = "SELECT" } }.Concat(s.Units.GroupBy(u => u.BlockId)
                .Select(g => new Unit { BlockId = g.Key, Blockname = g.First().Blockname, DistrictId = g.First().DistrictId })).ToList());
            Get("GetAllDateRangeType", q => new[] { new DateRangeTypeModel { TypeId = 0, TypeRangeName = "SELECT" } }.Concat(s.DateRangeTypes).ToList());
            Get("PotatoType_GetAllStateWise", q => s.PotatoTypes.Where(p => Q(q, "StateName") == "" || InState(p.StateName, Q(q, "StateName"))).ToList());
            Get("SupplierType_GetAll", q => NullIfEmpty(s.SupplierTypes));
            Get("BannerImageGetAll", q => NullIfEmpty(s.Banners));

            // Unit-wise market rate entry.
            Get("UnitWiseMarketRate_Get_ByUnitId", q =>
            {
                var r = s.MarketRates.Where(x => x.UnitId == N(q, "UnitId") && x.Date <= DateTime.Today).OrderByDescending(x => x.Date).FirstOrDefault();
                if (r == null) return new UnitWiseMarketRateViewModel { Msg = "No Rate Found" };
                var by = s.UserById(r.UpdatedBy);
                return new UnitWiseMarketRateViewModel
                {
                    UnitWiseMarketRateId = s.MarketRates.IndexOf(r) + 1, UnitId = r.UnitId, HighRate = r.HighRate, LowRate = r.LowRate,
                    BondHighRate = r.BondHighRate, BondLowRate = r.BondLowRate, Drying_pkts = r.Drying_pkts, CreatedOn = r.Date,
                    UpdatedOn = r.Date, CreatedBy = r.UpdatedBy, UpdatedBy = r.UpdatedBy, UpdateCount = r.UpdateCount,
                    Msg = $"Rates of {r.Date:dd/MM/yyyy}" + (by == null ? "" : ", updated by " + by.UserName)
                };
            });
            Post<UnitWiseMarketRateViewModel>("UnitWiseMarketRate_Save", b =>
            {
                var unit = s.UnitById(b.UnitId);
                if (unit == null) return "Please Select Unit";
                if (b.HighRate <= 0 || b.LowRate <= 0) return "Please Enter High Rate and Low Rate";
                if (b.LowRate > b.HighRate) return "Low Rate cannot be more than High Rate";
                var r = s.MarketRates.FirstOrDefault(x => x.UnitId == unit.UnitId && x.Date == DateTime.Today);
                if (r == null) s.MarketRates.Add(r = new MarketRate { UnitId = unit.UnitId, Date = DateTime.Today });
                r.HighRate = b.HighRate; r.LowRate = b.LowRate; r.BondHighRate = b.BondHighRate; r.BondLowRate = b.BondLowRate;
                r.Drying_pkts = b.Drying_pkts; r.UpdatedBy = b.UpdatedBy != 0 ? b.UpdatedBy : b.CreatedBy; r.UpdateCount++;
                return $"Market Rate of {unit.UnitName} Saved Successfully";
            });

            // Subscriptions and payments (billing is not rebuilt: nothing here marks a transaction paid).
            Get("SubscriptionCategory_GetAll", q => NullIfEmpty(s.SubscriptionCategories));
            Post<SubscriptionMaster>("InitiateTransaction", b =>
            {
                var member = s.UserById(b.MerchantId);
                var picked = b.subdetails ?? new List<SubscriptionMaster>();
                var category = picked.Count == 1 ? s.SubscriptionCategories.FirstOrDefault(c => c.SubscriptionCategoryId == picked[0].SubscriptionCategoryId) : null;
                var error = member == null ? "Member Not Found" : picked.Count != 1 ? "Please Select One Subscription Type"
                    : category == null ? "Subscription Category Not Found"
                    : category.Amount != b.TotalAmount ? "The Amount does not match the Subscription Type" : null;
                if (error != null) return new SubscriptionMaster { TransactionId = 0, Message = error };
                var t = s.AddTransaction(member.UserId, category.SubscriptionCategoryId, false);
                return new SubscriptionMaster
                {
                    TransactionId = t.TransactionId, MerchantId = t.MemberId, SubscriptionCategoryId = t.SubscriptionCategoryId,
                    SubscriptionCategoryName = t.SubscriptionCategoryName, Amount = t.Amount, TotalAmount = t.Amount,
                    Message = "Transaction Initiated. Please complete the payment."
                };
            });
            Get("PaymentDetailsGetByUserId", q => NullIfEmpty(s.Transactions.Where(t => t.IsPaid && t.MemberId == N(q, "UserId"))
                .OrderByDescending(t => t.Date).Select(t => new PaymentDetailsViewModel
                {
                    TransactionId = t.TransactionId, FinancialYear = FinancialYear(t.Date), SubscriptionCategoryName = t.SubscriptionCategoryName,
                    Amount = t.Amount, TransactionDate = t.Date.ToString("dd/MM/yyyy")
                })));

            // Business profiles.
            Get("BusinessDetailsGetByContactNo", q =>
            {
                string no = Q(q, "ContactNo"), name = Q(q, "Name"), state = Q(q, "StateName");
                int district = N(q, "DistrictId"), page = Math.Max(1, N(q, "PageNumber"));
                var found = s.BusinessProfiles.Where(b => Has(b.Mobile, no) && (Has(b.Name, name) || Has(b.CompanyName, name))
                    && InState(b.State, state) && (district == 0 || b.DistrictId == district)).OrderByDescending(b => b.BusinessProfileId).ToList();
                int pages = (found.Count + PageSize - 1) / PageSize;
                return NullIfEmpty(found.Skip((page - 1) * PageSize).Take(PageSize).Select(b => { var c = b.Copy(); c.TableNumber = pages; return c; }));
            });
            Get("GetBusinessProfileByUserId", q =>
                s.BusinessProfiles.FirstOrDefault(b => N(q, "UserID") != 0 && b.CreateBy == N(q, "UserID").ToString())?.Copy() ?? new BusinessProfileViewModel());
            Post<BusinessProfileViewModel>("SaveBusinessProfile", b =>
            {
                var d = s.DistrictById(b.DistrictId);
                int index = s.BusinessProfiles.FindIndex(p => p.BusinessProfileId == b.BusinessProfileId);
                if (string.IsNullOrWhiteSpace(b.Name) || string.IsNullOrWhiteSpace(b.CompanyName)) return "Please Enter Name and Company Name";
                if (d == null) return "Please Select District";
                if (b.BusinessProfileId != 0 && index < 0) return "Business Profile Not Found";
                if (index >= 0 && s.BusinessProfiles[index].CreateBy != b.CreateBy) return "You can change only your own Business Profile";
                byte[] picture = null;
                if (!string.IsNullOrEmpty(b.ProfilePicture))
                    try { picture = Convert.FromBase64String(b.ProfilePicture); } catch (FormatException) { return "Invalid Profile Picture"; }
                if (index < 0) b.BusinessProfileId = s.BusinessProfiles.Max(p => p.BusinessProfileId) + 1;
                var path = $"/profiles/{b.BusinessProfileId}.png";
                if (picture != null) s.Images[path] = picture;
                b.ProfilePicturePath = picture != null ? Store.ImageHost + path : index >= 0 ? s.BusinessProfiles[index].ProfilePicturePath : null;
                b.ProfilePicture = null; b.State = d.State; b.DistrictName = d.DistrictName; b.TableNumber = 0;
                if (index >= 0) s.BusinessProfiles[index] = b; else s.BusinessProfiles.Add(b);
                return index >= 0 ? "Business Profile Updated Successfully" : "Business Profile Saved Successfully";
            });

            // Complaints.
            Post<ComplaintMasterModel>("PostComplaint", b =>
            {
                var kind = b.ComplanitType == 1 ? "Complaint" : b.ComplanitType == 2 ? "Feedback" : b.ComplanitType == 3 ? "Technical Issue" : null;
                if (s.UserById(b.ComplaintBy) == null) return "User Not Found";
                if (string.IsNullOrWhiteSpace(b.ComplaintBody)) return "Please Enter Your Complaint";
                if (kind == null) return "Please Select Complaint Type";
                b.ComplaintId = s.Complaints.Count + 1; b.ComplaintDate = DateTime.Now; b.ComplaintStatusName = "Pending"; b.Remarks = "";
                s.Complaints.Add(b);
                return $"Your {kind} has been Submitted Successfully. Reference No. {b.ComplaintId}";
            });
            Get("ComplaintMasterGetByUserId", q => s.Complaints.Where(c => c.ComplaintBy == N(q, "UserId")).OrderByDescending(c => c.ComplaintId).ToList());
        }
    }
}
