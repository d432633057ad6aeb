/*
 * Static helpers. One opens a deep link into another app and falls back to a web page. The other
 * two work together to redraw a changed number, showing its changed tail at a second font size.
 */
using System.Net.NetworkInformation;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Exception = System.Exception;
using Math = System.Math;

namespace bridarex
{
    public class Utils
    {
        public static void GoToGooglePlay(Context context, string symbol = "")
        {
            // Any failure, such as no app handling the custom scheme, falls back to a web address.
            // If nothing handles that either, the exception is ignored.
            try
            {
                var httpUrl = Uri.Parse("terminalfx://?symbol="+symbol+"");
                var intent = new Intent(Intent.ActionView, httpUrl);
                intent.SetFlags(ActivityFlags.ClearTop|ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            catch (Exception e)
            {
                var intent = new Intent(Intent.ActionView, Uri.Parse("https://apps.example/mobile?store=googleplay&utm_source=portal"));
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                try
                {
                    Android.App.Application.Context.StartActivity(intent);
                }catch(ActivityNotFoundException exception) { }
            }
        }

        /// <summary>
        /// Returns the first index where the strings differ, the shorter length when one is a
        /// prefix of the other, or -1 when they are equal. For example, "1.2345" against "1.2367"
        /// gives 4, and "abc" against "abcd" gives 3.
        /// </summary>
        public static int FindFirstDifferenceIndex(string str1, string str2)
        {
            int minLength = Math.Min(str1.Length, str2.Length);

            for (int i = 0; i < minLength; i++)
            {
                if (str1[i] != str2[i])
                {
                    return i;
                }
            }

            if (str1.Length != str2.Length)
            {
                return minLength;
            }

            return -1;
        }


        public static void SetTextWithDifferentFontSizes(TextView textView, string originalText, int baseTextSize, int secondaryTextSize)
        {
            // Chooses the split point. When the view is empty, shows "-" or shows the same text,
            // the last two characters go small, floored at index 0; otherwise the split is where
            // the new text first differs from what is shown. Example: shown "1.2345", new "1.2367"
            // splits at 4, giving "1.23" at baseTextSize and "67" at secondaryTextSize, both in
            // dp.
            int lenguaje = textView.Text == "" || textView.Text == "-" || textView.Text == originalText ? Math.Max((originalText.Length - 2), 0) : FindFirstDifferenceIndex(textView.Text, originalText);
            if (lenguaje == -1)
                return;
            string spanText = (originalText.Substring(lenguaje, originalText.Length - lenguaje));
            SpannableString spannableString;
            string displayText = originalText.Substring(0, lenguaje);
            textView.Text = displayText;
            textView.SetTextSize(Android.Util.ComplexUnitType.Dip, baseTextSize);
            spannableString = new SpannableString(spanText);
            spannableString.SetSpan(new AbsoluteSizeSpan(secondaryTextSize, true), 0, spanText.Length, SpanTypes.ExclusiveExclusive);
            textView.Append(spannableString);
        }

    }
}
