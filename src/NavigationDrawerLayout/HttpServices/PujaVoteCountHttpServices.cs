/*
 * Fetches the puja name list from the "puja_name_list.php" endpoint through
 * HttpServiceBase.GetAsync and deserializes it into a PujaDetailsList with Json.NET. It returns
 * null when the response is null or when any exception is thrown.
 */
using NavigationDrawerLayout.Helper;
using NavigationDrawerLayout.Model;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace NavigationDrawerLayout.HttpServices
{
    class PujaVoteCountHttpServices : HttpServiceBase
    {
        public async Task<PujaDetailsList> GetPujaDetailsListAsync(int p)
        {
            try
            {
                string resp = await GetAsync(string.Format("puja_name_list.php", p));
                if (resp != null)
                {
                    // Replaces the hyphens in that key with underscores before deserializing. The
                    // replace works on the whole response text, so the same sequence anywhere else
                    // in the body changes too.
                    resp = resp.Replace("puja-name-list", "puja_name_list");
                    return JsonConvert.DeserializeObject<PujaDetailsList>(resp);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
