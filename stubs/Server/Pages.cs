// Stand-in for the app's web pages (the report pages its WebViews load from api.croprates.example,
// api.lannotra.example, api.market-rates.example, api.marketrates.example, api.marketinfo.example, and the
// portal's MemberBill.aspx and Payment.aspx), the COVID feeds (api.covid19india.org/data.json,
// api.covidindiatracker.com/state_data.json), the OpenWeatherMap current-weather feed and the image hosts.
// Any host: the device sends every host here with path and query unchanged. Each page is computed from the store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StandIn.Server
{
    static class Pages
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] NoData = { "No Data Found", "कोई डेटा नहीं मिला", "কোনো তথ্য পাওয়া যায়নি" };
        static readonly Dictionary<string, string[]> Headings = new Dictionary<string, string[]>
        {
            ["UnitRate"] = new[] { "Unit Wise Market Rate", "इकाई वार बाजार भाव", "ইউনিট ভিত্তিক বাজার দর" },
            ["Bond"] = new[] { "Unit Wise Bond Price", "इकाई वार बॉन्ड मूल्य", "ইউনিট ভিত্তিক বন্ডের দর" },
            ["UpRate"] = new[] { "U.P. Potato Rate", "उत्तर प्रदेश आलू भाव", "উত্তর প্রদেশের আলুর দর" },
            ["Today"] = new[] { "Today's Potato Rate", "आज का आलू भाव", "আজকের আলুর দর" },
            ["Previous"] = new[] { "Previous Potato Rate", "पिछला आलू भाव", "আগের আলুর দর" },
            ["NewPotato"] = new[] { "New Potato Market Rate", "नया आलू बाजार भाव", "নতুন আলুর বাজার দর" },
            ["AllIndia"] = new[] { "All India Market Rate", "अखिल भारतीय बाजार भाव", "সর্বভারতীয় বাজার দর" },
            ["Gujarat"] = new[] { "Gujarat Loading / Unloading", "गुजरात लोडिंग / अनलोडिंग", "গুজরাট লোডিং / আনলোডিং" },
            ["Loading"] = new[] { "Loading / Unloading", "लोडिंग / अनलोडिंग", "লোডিং / আনলোডিং" },
        };

        static string Q(IQueryCollection q, string key) => q[key].ToString().Trim();
        static int N(IQueryCollection q, string key) => int.TryParse(Q(q, key), out var n) ? n : 0;
        static int Lang(IQueryCollection q) => Q(q, "selectlanguage") == "hi" ? 1 : Q(q, "selectlanguage") == "bng" ? 2 : 0;
        static string F(decimal d) => d.ToString("0.##", Inv);
        static string Day(DateTime d) => d.ToString("dd/MMM/yyyy", Inv);
        static DateTime? ParseDate(string text) =>
            DateTime.TryParseExact(text, new[] { "MM/dd/yyyy", "M/d/yyyy", "yyyy-MM-dd" }, Inv, DateTimeStyles.None, out var d) ? d : (DateTime?)null;
        // The date asked (MM/dd/yyyy); none given: the latest date of the data on or before today.
        static DateTime? DateAsked(string text, IEnumerable<DateTime> dates) =>
            text != "" ? ParseDate(text) : dates.Where(d => d <= DateTime.Today).Select(d => (DateTime?)d).DefaultIfEmpty(null).Max();

        // A small HTML document: heading, what was asked, a note, and the table of figures (or "No Data Found").
        static string Page(string heading, string asked, string[] columns, IEnumerable<string[]> rows, int lang = 0, string note = null)
        {
            string E(string t) => (t ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
            var list = rows.ToList();
            var b = new StringBuilder($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{E(heading)}</title></head><body><h2>{E(heading)}</h2>");
            if (asked != null) b.Append($"<p>{E(asked)}</p>");
            if (list.Count == 0 && note == null) b.Append($"<p>{E(NoData[lang])}</p>");
            if (note != null) b.Append($"<p>{E(note)}</p>");
            if (list.Count > 0)
            {
                b.Append("<table border=\"1\">");
                if (columns != null) b.Append("<tr>" + string.Concat(columns.Select(c => $"<th>{E(c)}</th>")) + "</tr>");
                foreach (var r in list) b.Append("<tr>" + string.Concat(r.Select(c => $"<td>{E(c)}</td>")) + "</tr>");
                b.Append("</table>");
            }
            return b.Append("</body></html>").ToString();
        }

        public static void Map(WebApplication app, StandInServer server)
        {
            var s = server.Store;
            void Html(string path, Func<IQueryCollection, string> page) =>
                app.MapGet(path, (HttpContext c) => server.SendHtml(c, () => page(c.Request.Query)));
            string UnitName(int id) => s.UnitById(id)?.UnitName ?? id.ToString();
            string DistrictOf(int unitId) => s.DistrictById(s.UnitById(unitId)?.DistrictId ?? 0)?.DistrictName;
            bool InWestBengal(int unitId) => s.DistrictById(s.UnitById(unitId)?.DistrictId ?? 0)?.State == "West Bengal";
            // A page of dated figures: the rows of the date asked (key "Date"; empty = latest) among the items chosen.
            void Dated<T>(string path, string heading, Func<IQueryCollection, (IEnumerable<T> items, string choice)> choose,
                Func<T, DateTime> dateOf, string[] columns, Func<T, string[]> row) => Html(path, q =>
            {
                var (items, choice) = choose(q);
                var list = items.ToList();
                var day = DateAsked(Q(q, "Date"), list.Select(dateOf));
                var asked = "Date: " + (day.HasValue ? Day(day.Value) : Q(q, "Date")) + (choice == null ? "" : ", " + choice);
                return Page(Headings[heading][Lang(q)], asked, columns, list.Where(i => dateOf(i) == day).Select(row), Lang(q));
            });

            Dated<MarketRate>("/Home/GetUnitWiseMarketRate", "UnitRate", q => (s.MarketRates, null), r => r.Date,
                new[] { "District", "Unit", "High Rate", "Low Rate", "Drying Pkts" },
                r => new[] { DistrictOf(r.UnitId), UnitName(r.UnitId), F(r.HighRate), F(r.LowRate), r.Drying_pkts.ToString() });
            Dated<MarketRate>("/Home/bondprice", "Bond", q => (s.MarketRates, null), r => r.Date,
                new[] { "District", "Unit", "Bond High Rate", "Bond Low Rate" },
                r => new[] { DistrictOf(r.UnitId), UnitName(r.UnitId), F(r.BondHighRate), F(r.BondLowRate) });
            Dated<NewPotatoRate>("/Home/BindNewPotatoMarketRate", "NewPotato", q => (s.NewPotatoRates, null), r => r.Date,
                new[] { "District", "Unit", "High Rate", "Low Rate" },
                r => new[] { DistrictOf(r.UnitId), UnitName(r.UnitId), F(r.HighRate), F(r.LowRate) });
            Dated<StateRate>("/Home/GetAIndiaMarketRate", "AllIndia", q => (s.AllIndiaRates, null), r => r.Date,
                new[] { "State", "Market", "Min Rate", "Max Rate" }, r => new[] { r.State, r.Market, F(r.MinRate), F(r.MaxRate) });
            // PotatoTypeId 0 = every type; an unknown type has no rates.
            Dated<UpRate>("/Home/GetUpPotatoRate", "UpRate", q =>
            {
                int id = N(q, "PotatoTypeId");
                var type = s.PotatoTypes.FirstOrDefault(p => p.PotatoTypeId == id);
                return (s.UpRates.Where(r => id == 0 || r.PotatoTypeId == id), "Potato Type: " + (id == 0 ? "All" : type?.PotatoTypeName ?? id.ToString()));
            }, r => r.Date, new[] { "Potato Type", "Market", "Min Rate", "Max Rate" },
                r => new[] { s.PotatoTypes.FirstOrDefault(p => p.PotatoTypeId == r.PotatoTypeId)?.PotatoTypeName, r.Market, F(r.MinRate), F(r.MaxRate) });

            // Today's and previous West Bengal rate: the day's message and the West Bengal units' rates (deviceId is not used).
            string RateMessage(IQueryCollection q, string heading, DateTime? day)
            {
                var note = s.Messages.FirstOrDefault(m => m.Date == day)?.Text;
                var rows = s.MarketRates.Where(r => r.Date == day && InWestBengal(r.UnitId))
                    .Select(r => new[] { DistrictOf(r.UnitId), UnitName(r.UnitId), F(r.HighRate), F(r.LowRate) }).ToList();
                if (note == null && rows.Count == 0) note = NoData[Lang(q)];
                return Page(Headings[heading][Lang(q)], "Date: " + (day.HasValue ? Day(day.Value) : Q(q, "Date")),
                    new[] { "District", "Unit", "High Rate", "Low Rate" }, rows, Lang(q), note);
            }
            Html("/home/GetHTMLMessageToday", q => RateMessage(q, "Today", DateTime.Today));
            Html("/home/GetHTMLMessageByDate", q => RateMessage(q, "Previous",
                DateAsked(Q(q, "Date"), s.Messages.Select(m => m.Date).Concat(s.MarketRates.Where(r => InWestBengal(r.UnitId)).Select(r => r.Date)))));

            // Market trend of a block's units: the last DateRange days, or FromDate..ToDate.
            string Trend(int blockId, DateTime? from, DateTime? to)
            {
                var units = s.Units.Where(u => u.BlockId == blockId).Select(u => u.UnitId).ToList();
                var block = s.Units.FirstOrDefault(u => u.BlockId == blockId)?.Blockname ?? blockId.ToString();
                var rows = s.MarketRates.Where(r => units.Contains(r.UnitId) && r.Date >= from && r.Date <= to).OrderBy(r => r.Date).ThenBy(r => r.UnitId)
                    .Select(r => new[] { Day(r.Date), UnitName(r.UnitId), F(r.HighRate), F(r.LowRate) });
                var asked = $"Block: {block}, " + (from.HasValue && to.HasValue ? $"{Day(from.Value)} to {Day(to.Value)}" : "no dates");
                return Page("Market Rate Trend", asked, new[] { "Date", "Unit", "High Rate", "Low Rate" }, rows);
            }
            Html("/home/GetMarketRateTrendByDateRange", q =>
            {
                int range = N(q, "DateRange");
                bool known = range > 0 && range != 100;
                return Trend(N(q, "BlockId"), known ? DateTime.Today.AddDays(1 - range) : (DateTime?)null, known ? DateTime.Today : (DateTime?)null);
            });
            Html("/home/GetMarketRateTrend", q => Trend(N(q, "BlockId"), ParseDate(Q(q, "FromDate")), ParseDate(Q(q, "ToDate"))));

            // Loading and unloading: by month (West Bengal; Gujarat) and unit-wise by year.
            string Monthly(IQueryCollection q, string heading, string state)
            {
                int month = N(q, "Month"), year = N(q, "Year");
                var asked = "Month: " + (month >= 1 && month <= 12 ? CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month) : Q(q, "Month")) + " " + Q(q, "Year");
                var rows = s.MonthlyLoading.Where(m => m.State == state && m.Month == month && m.Year == year)
                    .Select(m => new[] { m.District, m.Loading.ToString(), m.Unloading.ToString(), (m.Loading - m.Unloading).ToString() });
                return Page(Headings[heading][Lang(q)], asked, new[] { "District", "Loading (MT)", "Unloading (MT)", "Balance (MT)" }, rows, Lang(q));
            }
            Html("/Home/GetLoadingUnloadingByMonth", q => Monthly(q, "Loading", "West Bengal"));
            Html("/Home/GetGujratLoadingUnloadingByMonth", q => Monthly(q, "Gujarat", "Gujarat"));
            Html("/Home/GetUnitCapacityLoadingByYear", q => Page("Unit Wise Capacity Loading", "Year: " + Q(q, "Year"),
                new[] { "Unit", "District", "Capacity (MT)", "Loaded (MT)", "Loaded %" },
                s.UnitYears.Where(y => y.Year == N(q, "Year")).Select(y => new[] { UnitName(y.UnitId), DistrictOf(y.UnitId), y.Capacity.ToString(),
                    y.Loading.ToString(), y.Capacity == 0 ? "0" : (100.0 * y.Loading / y.Capacity).ToString("0.0", Inv) })));
            Html("/Home/GetUnitLoadingUnloadingByYear", q => Page("Unit Wise Loading / Unloading", "Year: " + Q(q, "Year"),
                new[] { "Unit", "District", "Loading (MT)", "Unloading (MT)", "Balance (MT)" },
                s.UnitYears.Where(y => y.Year == N(q, "Year")).Select(y => new[] { UnitName(y.UnitId), DistrictOf(y.UnitId),
                    y.Loading.ToString(), y.Unloading.ToString(), (y.Loading - y.Unloading).ToString() })));

            Html("/Home/Circular", q => Page("Circulars", null, new[] { "Date", "Circular", "Details" },
                s.Circulars.OrderByDescending(c => c.Date).Select(c => new[] { Day(c.Date), c.Title, c.Body })));
            Html("/home/contactus", q => Page("Contact Us", s.Contact?.Name, null, s.Contact == null ? new string[0][] : new[]
            {
                new[] { "Address", s.Contact.Address }, new[] { "Phone", s.Contact.Phone }, new[] { "Email", s.Contact.Email }, new[] { "Facebook", s.Contact.Facebook }
            }));

            // The portal's receipt and payment pages: they show a transaction as the store holds it; nothing here pays it.
            string[][] Receipt(Transaction t)
            {
                var m = s.UserById(t.MemberId);
                return new[]
                {
                    new[] { "Transaction No", t.TransactionId.ToString() }, new[] { "Member", m?.UserName }, new[] { "Mobile No", m?.MobileNo },
                    new[] { "Subscription", t.SubscriptionCategoryName }, new[] { "Amount", F(t.Amount) },
                    new[] { "Date", Day(t.Date) }, new[] { "Status", t.IsPaid ? "Paid" : "Pending" }
                };
            }
            Html("/MemberBill.aspx", q => s.Transactions.FirstOrDefault(t => t.TransactionId == N(q, "txnid")) is Transaction t
                ? Page("Payment Receipt", null, null, Receipt(t)) : Page("Payment Receipt", "Transaction No: " + Q(q, "txnid"), null, new string[0][]));
            Html("/Payment.aspx", q => s.Transactions.FirstOrDefault(t => t.TransactionId == N(q, "TransactionId") && t.MemberId == N(q, "MemberId")) is Transaction t
                ? Page("Online Payment", null, null, Receipt(t), 0, t.IsPaid ? "This transaction is paid." : "Payment gateway unavailable: this transaction is not paid.")
                : Page("Online Payment", "Transaction No: " + Q(q, "TransactionId"), null, new string[0][]));

            // COVID feeds: the all-India row "TT" is the sum of the states the store holds.
            app.MapGet("/data.json", (HttpContext c) => server.SendJson(c, () =>
            {
                string Sum(Func<CovidState, string> f) => s.CovidStates.Sum(x => long.TryParse(f(x), out var n) ? n : 0).ToString();
                var total = new CovidState { statecode = "TT", state = "Total", active = Sum(x => x.active), confirmed = Sum(x => x.confirmed), recovered = Sum(x => x.recovered), deaths = Sum(x => x.deaths) };
                return new Dictionary<string, object>
                {
                    ["statewise"] = new[] { total }.Concat(s.CovidStates).ToList(),
                    ["cases_time_series"] = s.CovidDays.OrderBy(d => d.Date)
                        .Select(d => new { date = d.Date.ToString("dd MMMM yyyy", Inv), d.dailyconfirmed, d.dailyrecovered, d.dailydeceased }).ToList()
                };
            }));
            app.MapGet("/state_data.json", (HttpContext c) => server.SendJson(c, () => s.States.Select(st => new
            {
                st.id, st.state, districtData = s.Districts.Where(d => d.State == st.state).Select(d => new { id = d.DistrictName }).ToList()
            }).ToList()));

            // OpenWeatherMap current weather: the store's reading nearest to the point asked; units metric, imperial or Kelvin.
            app.MapGet("/data/2.5/weather", (HttpContext c) =>
            {
                // The appid key is never read, so a request with no key or a bad one still gets
                // weather; OpenWeatherMap answers such a request with 401.
                var q = c.Request.Query;
                if (!double.TryParse(Q(q, "lat"), NumberStyles.Float, Inv, out var lat) || !double.TryParse(Q(q, "lon"), NumberStyles.Float, Inv, out var lon))
                {
                    c.Response.StatusCode = 400;
                    return server.SendJson(c, () => new { cod = "400", message = "Nothing to geocode" });
                }
                return server.SendJson(c, () =>
                {
                    var r = s.Weather.OrderBy(w => Math.Pow(w.Lat - lat, 2) + Math.Pow((w.Lon - lon) * Math.Cos(lat * Math.PI / 180), 2)).FirstOrDefault();
                    if (r == null) return new { cod = "404", message = "city not found" };
                    string units = Q(q, "units");
                    double temp = units == "metric" ? r.Temp : units == "imperial" ? r.Temp * 9 / 5 + 32 : r.Temp + 273.15;
                    // A reduced form of OpenWeatherMap's reply: fields such as sys, visibility,
                    // timezone, id and feels_like are absent, and dt is the time of the request
                    // rather than of the reading.
                    return (object)new
                    {
                        coord = new { lon = Math.Round(lon, 4), lat = Math.Round(lat, 4) },
                        weather = new[] { new { main = r.Main, description = r.Description } },
                        main = new { temp = Math.Round(temp, 2), pressure = r.Pressure, humidity = r.Humidity },
                        wind = new { speed = units == "imperial" ? Math.Round(r.WindSpeed * 2.23694, 2) : r.WindSpeed, deg = r.WindDeg },
                        clouds = new { all = r.Clouds },
                        dt = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), name = r.Name, cod = 200
                    };
                });
            });

            // Banner images and profile pictures (images.growers.example).
            foreach (var folder in new[] { "banners", "profiles" })
                app.MapGet($"/{folder}/{{name}}", (HttpContext c) =>
                {
                    byte[] image;
                    lock (s.Gate) s.Images.TryGetValue(c.Request.Path.Value, out image);
                    if (image == null) { c.Response.StatusCode = 404; return Task.CompletedTask; }
                    c.Response.ContentType = "image/png";
                    return c.Response.Body.WriteAsync(image, 0, image.Length);
                });
        }
    }
}
