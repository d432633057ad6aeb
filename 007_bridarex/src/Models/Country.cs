/*
 * Plain data holder for a country's title, currency, code, flag and id.
 */
namespace bridarex.Models
{
    public class Country
    {
        public string title;
        public string currency;
        public string code;
        public string flag;
        public int id;
    }
}
