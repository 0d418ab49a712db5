/*
 * Downloads the church list from the server as JSON and keeps two pieces of static state shared by
 * every page: the server address and the church the member chose.
 */
using ChurchMemberApp.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ChurchMemberApp.Repositories
{
    public static class ChurchRepository
    {
        static readonly HttpClient client = new HttpClient();

        // The church server's address.
        public static string BaseUrl { get; set; } = "https://church.example/";

        // The church that the member selected on SelectChurchPage.
        public static Church SelectedChurch { get; set; }

        public static async Task<List<Church>> GetChurchesAsync()
        {
            var json = await client.GetStringAsync(BaseUrl + "churches");
            return JsonConvert.DeserializeObject<List<Church>>(json);
        }
    }
}
