/*
 * Declares plain data types with properties only and no logic, so every value is whatever a caller
 * sets or a deserializer fills in. District is the element type of the list that the unit-rate
 * fragment receives from its service and shows in its district spinner. Four of the types also
 * carry a list of their own type, so one instance can serve as either a single record or a
 * container of records.
 */
using System;
using System.Collections.Generic;

namespace NavigationDrawerLayout.Model
{
    /// <summary>
    /// The unit-rate fragment adds an entry with DistrictId 0 and the name SELECT at the head of
    /// its list, so there id 0 stands for no district chosen.
    /// </summary>
    public class District
    {
        public int DistrictId { get; set; }
        public string DistrictName { get; set; }
        public string id { get; set; }
    }
    public class BusinessProfileViewModel
    {
        public int BusinessProfileId { get; set; }
        public string Name { get; set; }
        public string CompanyName { get; set; }
        public string Establishment { get; set; }
        public string SupplierType { get; set; }
        public string State { get; set; }
        public int DistrictId { get; set; }
        public string DistrictName { get; set; }
        public string City { get; set; }
        public string Unit { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string GSTNumber { get; set; }
        public string TurnOver { get; set; }
        public string ProfilePicture { get; set; }
        public string ProfilePictureName { get; set; }
        public string ProfilePicturePath { get; set; }
        public string CreateBy { get; set; }
        public int TableNumber { get; set; }

        /// <summary>
        /// Holds further profiles of the same type, so a reply can be one profile or a wrapper
        /// whose userdetails holds many.
        /// </summary>
        public List<BusinessProfileViewModel> userdetails { get; set; }
    }
    public class ComplaintMasterModel
    {
        public int ComplaintId { get; set; }
        public int ComplaintBy { get; set; }
        public int ComplanitType { get; set; }
        public string ComplaintBody { get; set; }
        public DateTime ComplaintDate { get; set; }
        public string ComplaintStatusName { get; set; }
        public string Remarks { get; set; }

        public List<ComplaintMasterModel> complaints { get; set; }
    }
    public class DateRangeTypeModel
    {
        public int TypeId { get; set; }
        public string TypeRangeName { get; set; }
        public int TypeRange { get; set; }

        public List<DateRangeTypeModel> TypeRangeList { get; set; }
    }
    public class BannerImageViewModel
    {
        public string BannerImageUrl { get; set; }
        public string UserName { get; set; }
        public string MobileNo { get; set; }

        public List<BannerImageViewModel> banners { get; set; }
    }
    /// <summary>
    /// Every figure is held as a string, so callers must parse it before doing arithmetic.
    /// </summary>
    public class CovidReportModel
    {
        public string statecode { get; set; }
        public string active { get; set; }
        public string confirmed { get; set; }
        public string recovered { get; set; }
        public string deaths { get; set; }
    }
    public class ErrorInfoMasterViewModel
    {
        public int UserId { get; set; }
        public string ErrorDescription { get; set; }
        public string MobileNo { get; set; }
        public string VersionCode { get; set; }
        public string ErrorSource { get; set; }
    }
    public class NotificationModel
    {
        public string Title { get; set; }
        public string Body { get; set; }
    }
    public class AgentSMSPaymentModel
    {
    }
    public class MemberMasterModel
    {
    }
    public class SMSPaymentModel
    {
    }
    public class MakePaymentModel
    {
    }
    public class Main
    {
        public double temp { get; set; }
    }
    /// <summary>
    /// Nests one Main, whose only value is the double temp, beside the name string.
    /// </summary>
    public class WeatherRoot
    {
        public Coord coord { get; set; }
        public Main main { get; set; }
        public Wind wind { get; set; }
        public Clouds clouds { get; set; }
        public string name { get; set; }
    }
}
