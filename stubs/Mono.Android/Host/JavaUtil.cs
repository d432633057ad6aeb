// Stand-in for Java.Util (+Concurrent), Java.Sql.Timestamp, Java.Text.SimpleDateFormat and Java.Security.Cert: the
// default locale (from the system culture), UUID, dates, the device time zone, Java date patterns.
using System;
using System.Globalization;
using System.Text;

namespace Java.Util
{
    public sealed partial class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = (language ?? "").ToLowerInvariant(); }

        public string Language { get; }

        /// <summary>The system culture's language, which a new process starts with.</summary>
        internal static readonly Locale System = new Locale(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "iv" ? "en" : CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
        public static Locale Default { get; set; } = System;

        internal CultureInfo Culture
        {
            get
            {
                // Java's old codes for some languages
                string name = Language switch { "in" => "id", "iw" => "he", "ji" => "yi", _ => Language };
                try { return CultureInfo.GetCultureInfo(name); } catch (CultureNotFoundException) { return CultureInfo.InvariantCulture; }
            }
        }

        public override string ToString() => Language;
    }

    public sealed partial class UUID : Java.Lang.Object
    {
        readonly Guid guid;
        UUID(Guid guid) { this.guid = guid; }
        public static UUID RandomUUID() => new UUID(Guid.NewGuid());
        public override string ToString() => guid.ToString("D");
    }

    public partial class Date : Java.Lang.Object
    {
        public Date(long date) { Time = date; }
        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Time { get; set; }
    }

    public abstract partial class TimeZone : Java.Lang.Object
    {
        sealed class Device : TimeZone { }
        public static TimeZone Default { get; } = new Device();
        /// <summary>The device zone's offset from UTC without daylight saving, in milliseconds.</summary>
        public int RawOffset => (int)TimeZoneInfo.Local.BaseUtcOffset.TotalMilliseconds;
    }
}

namespace Java.Util.Concurrent
{
    public sealed partial class TimeUnit : Java.Lang.Object { }
}

namespace Java.Sql
{
    public partial class Timestamp : Java.Util.Date
    {
        public Timestamp(long time) : base(time) { }
    }
}

namespace Java.Text
{
    public partial class SimpleDateFormat : Java.Lang.Object
    {
        readonly string pattern;
        readonly Java.Util.Locale locale;

        public SimpleDateFormat(string pattern, Java.Util.Locale locale) { this.pattern = pattern; this.locale = locale; }

        /// <summary>The date in the device time zone, by the Java pattern, in the locale's language.</summary>
        public string Format(Java.Util.Date date)
        {
            var local = DateTimeOffset.FromUnixTimeMilliseconds(date.Time).ToOffset(TimeZoneInfo.Local.GetUtcOffset(DateTimeOffset.FromUnixTimeMilliseconds(date.Time))).DateTime;
            return local.ToString(DotNetPattern(pattern), locale.Culture);
        }

        // Java letters to .NET ones; quoted text stays literal.
        static string DotNetPattern(string java)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < java.Length; i++)
            {
                char c = java[i];
                if (c == '\'')
                {
                    int end = java.IndexOf('\'', i + 1);
                    if (end == i + 1) { sb.Append("\\'"); i++; continue; }
                    // An unterminated quote keeps the rest of the pattern as literal text in this
                    // stub, where Java's SimpleDateFormat throws IllegalArgumentException.
                    if (end < 0) end = java.Length;
                    sb.Append('\'').Append(java, i + 1, end - i - 1).Append('\'');
                    i = end;
                    continue;
                }
                int n = 1;
                while (i + n < java.Length && java[i + n] == c) n++;
                string run = new string(c, n);
                // This stub differs from Java here: Java's 'S' is the millisecond count, but here
                // it gives fractions of a second; Java's 'k' runs from 1 to 24, but here it runs
                // from 0 to 23; 'Z' gives +01:00 where Java gives +0100; and valid Java letters
                // such as 'z' or 'G' are dropped.
                sb.Append(c switch
                {
                    'E' => n >= 4 ? "dddd" : "ddd",
                    'a' => "tt",
                    'S' => new string('f', n),
                    'y' or 'M' or 'd' or 'H' or 'h' or 'm' or 's' => n == 1 ? "%" + run : run,
                    'k' => n == 1 ? "%H" : "HH",
                    'Y' => n == 1 ? "%y" : run.ToLowerInvariant(),   // the week year, here the calendar year
                    'Z' => "zzz",
                    _ when char.IsLetter(c) => "",
                    '%' or '\\' or '"' or ':' or '/' => "\\" + string.Join("\\", run.ToCharArray()),
                    _ => run,
                });
                i += n - 1;
            }
            return sb.ToString();
        }
    }
}

namespace Java.Security.Cert
{
    public partial class CertificateRevokedException : Java.Lang.Exception { }
}
