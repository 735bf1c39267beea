/*
 * Plain data classes that the HTTP services serialize into JSON request bodies and fill from JSON
 * replies using Json.NET, which matches property names to JSON keys regardless of case. Several
 * classes hold a List of their own type, so one object can act as a request filter or header and
 * also carry the returned rows. The classes contain no logic, and every member is an
 * auto-property. Json.NET throws when the JSON has null for a non-nullable numeric or DateTime
 * property, and the AreaManagerHttpService methods turn that into a null result.
 */
using Android.Content;
using Android.Graphics;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static Android.Provider.MediaStore.Audio;

namespace NavigationDrawerLayout.Model
{
    /// <summary>
    /// bytearray and filebase64 are both strings, so any file content placed here must already be
    /// encoded as text before serialization.
    /// </summary>
    public class FileUploadModel
    {
        public string FileName { get; set; }
        public string FileExtension { get; set; }
        public string bytearray { get; set; }
        public string path { get; set; }
        public string filebase64 { get; set; }
        /// <summary>
        /// Holds a decoded Android image next to the text fields; it is a platform object, not a
        /// plain value.
        /// </summary>
        public Bitmap ImageBitmap { get; set; }
    }

    /// <summary>
    /// GetMemberCategorylistAsync uses this as the posted filter and as the type of each returned
    /// row. If a reply omits IsSelected, it keeps its default of false.
    /// </summary>
    public class MemberPaymentCategoryWise
    {
        public bool IsSelected { get; set; }
        public int PaymentId { get; set; }
        public int MemberId { get; set; }
        public string PaymentMode { get; set; }
        public DateTime PaymentDate { get; set; }
        public decimal PaymentAmount { get; set; }
        public string Narration { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByUserType { get; set; }
        /// <summary>
        /// Whatever XML this holds is passed through as an ordinary string inside the JSON.
        /// </summary>
        public string FeesXml { get; set; }
        public int CashBankLedgerId { get; set; }

        /// <summary>
        /// The approval fields are nullable, so a JSON null for them deserializes without error. A
        /// null on any non-nullable field of this class would make the whole list fail and come
        /// back as null.
        /// </summary>
        public bool? IsApproved { get; set; }
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public bool IsExcelUpload { get; set; }
        public int UserId { get; set; }
        public string UserType { get; set; }
        public int FeesHeadId { get; set; }
        public int FinYrId { get; set; }
        public string FeesHeadName { get; set; }
        /// <summary>
        /// A nested list of the same type, letting one instance carry a set of payment rows;
        /// Json.NET recurses into it in both directions.
        /// </summary>
        public List<MemberPaymentCategoryWise> PaymentList { get; set; }
        /// <summary>
        /// The outstanding, payment and bill amounts are decimal, so money keeps exact base-10
        /// values through serialization, without binary floating-point rounding.
        /// </summary>
        public decimal FeesOutstandingAmount { get; set; }
        public decimal TaxOutstandingAmount { get; set; }
        public decimal FeesPaymentAmount { get; set; }
        public decimal TaxPaymentAmount { get; set; }
        public decimal FeesBillAmount { get; set; }

    }
    /// <summary>
    /// A Title and URL pair. GovtOrderModel and KnowledgeCenterModel below have the same shape but
    /// are separate types.
    /// </summary>
    class CommiteeModel
    {
        public string Title { get; set; }
        public string URL { get; set; }
    }
    /// <summary>
    /// Has no members, so it serializes to an empty JSON object.
    /// </summary>
    class FeesModel
    {
    }
    class GovtOrderModel
    {
        public string Title { get; set; }
        public string URL { get; set; }
    }
    class KnowledgeCenterModel
    {
        public string Title { get; set; }
        public string URL { get; set; }
    }
    /// <summary>
    /// All balances are strings, so any arithmetic on them needs parsing first.
    /// </summary>
    class LeaveBalanceModel
    {
        public string LeaveType { get; set; }
        public string LeaveDetail { get; set; }
        public string ActualBalance { get; set; }
        public string RequestPending { get; set; }
        public string CurrentBalance { get; set; }
    }
    /// <summary>
    /// MemberPaymentReportPostAsync posts this as the report filter and also returns each row in
    /// this type. The filter dates are strings, so they are sent exactly as the caller formats
    /// them.
    /// </summary>
    public class MemberPaymentReport
    {
        public string PaymentNo { get; set; }
        public string Usertype { get; set; }
        public int UserId { get; set; }

        public string MemberName { get; set; }
        public string MemberCode { get; set; }
        /// <summary>
        /// PaymentDate is a non-nullable DateTime, so a request object that leaves it unset sends
        /// DateTime.MinValue.
        /// </summary>
        public DateTime PaymentDate { get; set; }
        public string PaymentMode { get; set; }

        public int CashBankLedgerId { get; set; }
        public int MemberId { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int PaymentId { get; set; }
        public decimal total { get; set; }
        public decimal totalPayment { get; set; }
        public decimal TotalRenewalFees { get; set; }
        public decimal TotalAdmissionFeesTax { get; set; }
        public decimal TotalRenewalFeesTax { get; set; }
        public decimal TotalDevelopmentFee { get; set; }
        public decimal totalAdmissionFees { get; set; }
        public decimal PaymentAmount { get; set; }
        public decimal AdmissionFeesPaymentAmount { get; set; }
        public decimal RenewalFeesPaymentAmount { get; set; }
        public decimal AdmissionFeesTaxPaymentAmount { get; set; }
        public decimal RenewalFeesTaxPaymentAmount { get; set; }
        public decimal DevelopmentPaymentAmount { get; set; }

        /// <summary>
        /// Nested rows of the same type. Lowercase names such as this one and total still bind to
        /// Pascal-case JSON keys, because Json.NET ignores case when matching.
        /// </summary>
        public List<MemberPaymentReport> mempaymentreport { get; set; }
    }
    class NoticeModel
    {
        public string Title { get; set; }
        public string NoticeBody { get; set; }
        public string Date { get; set; }
    }
    /// <summary>
    /// Coord, Wind and Clouds are small value holders whose lowercase property names match JSON
    /// keys directly.
    /// </summary>
    public class Coord
    {
        public double lon { get; set; }
        public double lat { get; set; }
    }
    public class Wind
    {
        public double speed { get; set; }
        public double deg { get; set; }
    }
    public class Clouds
    {
        public int all { get; set; }
    }
    

    /// <summary>
    /// TransactionDate is text while Amount is decimal; payments holds further records of the same
    /// shape.
    /// </summary>
    public class PaymentDetailsViewModel
    {
        public int TransactionId { get; set; }
        public string FinancialYear { get; set; }
        public string SubscriptionCategoryName { get; set; }
        public decimal Amount { get; set; }
        public string TransactionDate { get; set; }
        public List<PaymentDetailsViewModel> payments { get; set; }
    }
    /// <summary>
    /// Each entry can also hold a PotatoTypes list, so a reply can arrive as one wrapper object
    /// whose list carries the entries.
    /// </summary>
    public class PotatoType
    {
        public string PotatoTypeName { get; set; }
        public string StateName { get; set; }
        public int PotatoTypeId { get; set; }


        public List<PotatoType> PotatoTypes { get; set; }
    }
    public class PujaAreaNameModel
    {
        public int puja_area_name_id { get; set; }
        public string puja_area_name { get; set; }
    }
    /// <summary>
    /// Every field is a string, including ids, coordinates and the vote count. A JSON number for
    /// any of them is read into text, so numeric use needs parsing.
    /// </summary>
    public class PujaDetailsList
    {
        public string puja_details_id { get; set; }
        public string puja_category { get; set; }    
        public string puja_name { get; set; }
        public string image { get; set; }

        public string image_url { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }

        public string location_name { get; set; }
        public string video { get; set; }
        public string artist { get; set; }
        public string theme { get; set; }

        public string total_vote_count { get; set; }

        /// <summary>
        /// The area id is a string here but an int in PujaAreaNameModel, so matching the two needs
        /// a conversion.
        /// </summary>
        public string puja_area_name_id { get; set; }
        public string puja_area_name { get; set; }

        public List<PujaDetailsList> puja_details_list { get; set; }
    }
    public class PujaName
    {
        public string puja_name_id { get; set; }
        public string puja_name { get; set; }

        public string image { get; set; }
        public string image_url { get; set; }

        public List<PujaName> puja_name_list { get; set; }
    }
    /// <summary>
    /// One string column per code. Json.NET binds each property to the JSON key of the same name,
    /// so renaming a property silently leaves it empty.
    /// </summary>
    class SMSDailyLogModel
    {
        public string Title { get; set; }
        public string Date { get; set; }
        public string KRR { get; set; }
        public string N24P { get; set; }
        public string S24P { get; set; }
        public string HWH { get; set; }
        public string EMDP { get; set; }
        public string WMDP { get; set; }
        public string BNK { get; set; }
        public string PURU { get; set; }
        public string HGLY { get; set; }
        public string BDN { get; set; }
        public string NAD { get; set; }
        public string SURI { get; set; }
        public string MUR { get; set; }
        public string MAL { get; set; }
        public string DDP { get; set; }
        public string UDP { get; set; }
        public string CHBR { get; set; }
        public string JPG { get; set; }
        public string SLG { get; set; }
        public string DARG { get; set; }
        public string APDRFLK { get; set; }
        public string APDR { get; set; }
    }
    /// <summary>
    /// Mirrors MemberPaymentReport, with SMSMemberId in place of MemberId plus MobileNo and the two
    /// ReadyBirdPrice amounts. SMSPaymentReportPostAsync uses it as both the filter and the row
    /// type.
    /// </summary>
    class SMSPaymentReportModel
    {
        /// <summary>
        /// MobileNo is decimal here but a string in User, so a number with a leading zero or a plus
        /// sign cannot be kept in this field.
        /// </summary>
        public decimal MobileNo { get; set; }
        public decimal ReadyBirdPriceSMSAmount { get; set; }
        public decimal ReadyBirdPriceSMSTaxAmount { get; set; }
        public string PaymentNo { get; set; }
        public string Usertype { get; set; }
        public int UserId { get; set; }

        public string MemberName { get; set; }
        public string MemberCode { get; set; }
        public DateTime PaymentDate { get; set; }
        public string PaymentMode { get; set; }

        public int CashBankLedgerId { get; set; }
        public int SMSMemberId { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int PaymentId { get; set; }
        public decimal total { get; set; }
        public decimal totalPayment { get; set; }
        public decimal TotalRenewalFees { get; set; }
        public decimal TotalAdmissionFeesTax { get; set; }
        public decimal TotalRenewalFeesTax { get; set; }
        public decimal TotalDevelopmentFee { get; set; }
        public decimal totalAdmissionFees { get; set; }
        public decimal PaymentAmount { get; set; }
        public decimal AdmissionFeesPaymentAmount { get; set; }
        public decimal RenewalFeesPaymentAmount { get; set; }
        public decimal AdmissionFeesTaxPaymentAmount { get; set; }
        public decimal RenewalFeesTaxPaymentAmount { get; set; }
        public decimal DevelopmentPaymentAmount { get; set; }

        public List<SMSPaymentReportModel> mempaymentreport { get; set; }
    }
    public class State
    {
        public string id { get; set; }
        public string state { get; set; }
        public List<District> districtData { get; set; }
    }
    /// <summary>
    /// Combines a selectable category (IsSelected, Amount) with transaction result fields
    /// (TransactionId, Message) and a subdetails list of the same type. Nothing here computes
    /// TotalAmount from the amounts in subdetails.
    /// </summary>
    public class SubscriptionMaster
    {
        public int SubscriptionCategoryId { get; set; }
        public string SubscriptionCategoryName { get; set; }
        public decimal Amount { get; set; }
        public bool IsSelected { get; set; }
        public int MerchantId { get; set; }
        public int TransactionId { get; set; }
        public string Message { get; set; }
        public decimal TotalAmount { get; set; }
        public List<SubscriptionMaster> subdetails { get; set; }

    }
    public class SupplierType
    {
        public string SupplierTypeName { get; set; }
        public string StateName { get; set; }
        public int SupplierTypeId { get; set; }
        public List<SupplierType> SupplierTypes { get; set; }
    }

    public class Unit
    {
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        public string Blockname { get; set; }
        public int BlockId { get; set; }
    }
    /// <summary>
    /// Each rate exists both as a decimal and as a Take-prefixed string, so the two forms can
    /// disagree; nothing in this class keeps them in step.
    /// </summary>
    public class UnitWiseMarketRateViewModel
    {
        public int UnitWiseMarketRateId { get; set; }
        public int BondPriceId { get; set; }
        public int UnitId { get; set; }
        public decimal HighRate { get; set; }
        public decimal LowRate { get; set; }
        public decimal BondHighRate { get; set; }
        public decimal BondLowRate { get; set; }
        public int Drying_pkts { get; set; }
        public string TakeHighRate { get; set; }
        public string TakeLowRate { get; set; }
        public string TakeBondHighRate { get; set; }
        public string TakeBondLowRate { get; set; }
        /// <summary>
        /// CreatedOn and UpdatedOn are non-nullable, so a JSON null for either throws during
        /// deserialization.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public int CreatedBy { get; set; }
        public DateTime UpdatedOn { get; set; }
        public int UpdatedBy { get; set; }
        public int UpdateCount { get; set; }
        public string Msg { get; set; }
    }
    /// <summary>
    /// Gathers credential, contact, location, subscription and OTP fields in one type. A request
    /// that fills only some of them still sends the rest in the JSON with their defaults (0, false
    /// or null).
    /// </summary>
    public class User
    {
        public int UserId { get; set; }
        public int DistrictId { get; set; }
        public string UserName { get; set; }
        public string LoginId { get; set; }
        public string MobileNo { get; set; }
        public string Password { get; set; }
        public string DeviceId { get; set; }
        public string Email { get; set; }
        public string PrimaryContactNo { get; set; }
        public int UserTypeId { get; set; }
        public bool IsActive { get; set; }
        public string Msg { get; set; }
       
        public int StudentId { get; set; }
        public int EmployeeId { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Address { get; set; }
        public string Block { get; set; }
        public string FirmName { get; set; }
        public string Reference { get; set; }
        public string PinCode { get; set; }

        public decimal PortalMemberAmt { get; set; }
        public bool IsYearlySMSSubscriber { get; set; }
        public int flag { get; set; }
        public string OTP { get; set; }

        public string selectlanguage { get; set; }
        public string DeviceToken { get; set; }

        /// <summary>
        /// IsAdmin is an int, unlike the bool IsActive, so any check on it compares numbers.
        /// </summary>
        public int IsAdmin { get; set; }

        /// <summary>
        /// userdetails nests further users of the same type, so one reply object can wrap several
        /// accounts.
        /// </summary>
        public List<User> userdetails { get; set; }
    }
}
