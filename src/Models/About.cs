/*
 * One section of a church's description: a heading and its text.
 */
namespace ChurchMemberApp.Models
{
    public class About
    {
        public string title { get; set; }
        public string details { get; set; }
    }
}
