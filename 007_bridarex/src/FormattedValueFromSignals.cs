/*
 * Turns an X-axis position into a date label: the position indexes datelist, whose entries are
 * Unix seconds as text, the time is shifted by the user's offset in minutes, and any error becomes
 * a blank, empty or null label.
 */
using System;


using MikePhil.Charting.Data;
using Newtonsoft.Json;
using Org.Json;
using MikePhil.Charting.Renderer;

namespace bridarex
{
    public class FormattedValueFromSignals : Java.Lang.Object, IMyAxisValueFormatter
    {
        public static string mFormat = "dd.MM H:mm";
        public string[] datelist;
        public string GetFormattedValue(float value, MikePhil.Charting.Components.AxisBase axis)
        {
            try
            {


                try
                {
                    // The float is truncated, so 3.7 reads datelist[3]; a null entry yields ten
                    // spaces.
                    if (datelist[(int)value] == null) return "          ";
                    DateTime dt_of_signals = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    // Example: "60" with User_uts 180 becomes 03:01 on 1 January 1970, printed
                    // "01.01 3:01".
                    dt_of_signals = dt_of_signals.AddSeconds(double.Parse(datelist[(int)value]));//asctime

                    dt_of_signals = dt_of_signals.AddMinutes(Manager_Configuration.user_Settings.User_uts);//приводим ко времени терминала
                    try
                    {
                        return dt_of_signals.ToString(mFormat, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        // Unpadded fallback: 5 March 09:07 prints "5.3 9:7".
                        return dt_of_signals.Day.ToString() + "." + dt_of_signals.Month.ToString()
                                + " " + dt_of_signals.Hour.ToString() + ":" + dt_of_signals.Minute.ToString();
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    return "          ";
                }
                catch (ArgumentNullException ex)
                {
                    return "";
                }

            }
            catch (IndexOutOfRangeException ex)
            {
                // A negative or too-large index, or a null datelist, gives no label.
                return null;
            }
            catch (NullReferenceException ex)
            {
                return null;
            }
        }
    }

}
