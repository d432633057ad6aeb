/*
 * Exchange-rate record for one country's currency, holding the current and previous rates, their
 * change, a date string and an integer timestamp.
 */
namespace bridarex.Models
{
    public class ProcentRate
    {
        public string country_name;
        public string currency;
        public string flag;
        public float current_exchange_rate;
        public float previous_exchange_rate;
        public string name;
        public string date;
        public float change_rate;
        public int timestamp;
    }
}
