/*
 * Holds one country's name, phone code, circular flag and locale.
 */
namespace bridarex.OpenAcc;

public class CountryNumber
{
    public string name;
    public string phone_code;
    public string flag_circle;
    public string locale;
}
