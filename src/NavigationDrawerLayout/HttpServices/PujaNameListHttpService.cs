/*
 * Loads the puja name list through GetAsync and turns the JSON into a PujaName object, or null on
 * any failure.
 */
using NavigationDrawerLayout.Model;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace NavigationDrawerLayout.HttpServices
{
    class PujaNameListHttpService : HttpServiceBase
    {
        public async Task<PujaName> GetPujaNameListAsync()
        {
            try
            {
                string resp = await GetAsync($"puja_name_list.php");

                if (resp != null)
                {
                    // Every occurrence of "puja-name-list" in the text, in keys and values alike,
                    // becomes "puja_name_list" before parsing.
                    resp = resp.Replace("puja-name-list","puja_name_list");
                    return JsonConvert.DeserializeObject<PujaName>(resp);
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
