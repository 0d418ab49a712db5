/*
 * A church as the server lists it: its name and description sections.
 */
using System.Collections.Generic;

namespace ChurchMemberApp.Models
{
    public class Church
    {
        public string name { get; set; }
        public List<About> abouts { get; set; }
    }
}
