// Stand-in for Android.Text (+Style, Method, Util) of Mono.Android: span strings (text plus spans), Html.FromHtml, text events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
    [Flags] public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }
    public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }

    public partial interface ISpanned : Java.Lang.ICharSequence
    {
        Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type);
        int GetSpanStart(Java.Lang.Object tag);
        int GetSpanEnd(Java.Lang.Object tag);
        SpanTypes GetSpanFlags(Java.Lang.Object tag);
    }
    public partial interface ISpannable : ISpanned { void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags); void RemoveSpan(Java.Lang.Object what); }
    public partial interface IEditable : ISpannable { }

    // Text with spans: ToString is the plain text.
    public partial class SpannedString : Java.Lang.Object, ISpanned
    {
        internal sealed class Span { public Java.Lang.Object What; public int Start, End; public SpanTypes Flags; }
        internal string text;
        internal readonly List<Span> spans = new List<Span>();
        public SpannedString(string source) { text = source ?? ""; }
        public SpannedString(Java.Lang.ICharSequence source)
        {
            text = source?.ToString() ?? "";
            if (source is SpannedString s) spans.AddRange(s.spans.Select(x => new Span { What = x.What, Start = x.Start, End = x.End, Flags = x.Flags }));
        }
        public int Length() => text.Length;
        public override string ToString() => text;
        public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type) =>
            spans.Where(s => s.Start < end && s.End > start && (type?.Type == null || type.Type.IsInstanceOfType(s.What))).Select(s => s.What).ToArray();
        public int GetSpanStart(Java.Lang.Object tag) => spans.FirstOrDefault(s => s.What == tag)?.Start ?? -1;
        public int GetSpanEnd(Java.Lang.Object tag) => spans.FirstOrDefault(s => s.What == tag)?.End ?? -1;
        public SpanTypes GetSpanFlags(Java.Lang.Object tag) => spans.FirstOrDefault(s => s.What == tag)?.Flags ?? 0;
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end) throw new Java.Lang.IndexOutOfBoundsException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            RemoveSpan(what);
            spans.Add(new Span { What = what, Start = start, End = end, Flags = flags });
        }
        public void RemoveSpan(Java.Lang.Object what) => spans.RemoveAll(s => s.What == what);
    }
    public partial class SpannableString : SpannedString, ISpannable
    {
        public SpannableString(string source) : base(source) { }
        public SpannableString(Java.Lang.ICharSequence source) : base(source) { }
    }
    public partial class SpannableStringBuilder : SpannableString, IEditable
    {
        public SpannableStringBuilder() : base("") { }
        public SpannableStringBuilder(string text) : base(text) { }
        public SpannableStringBuilder(Java.Lang.ICharSequence text) : base(text) { }
        /// <summary>
        /// Spans never grow here when text is appended at their end, unlike Android, which extends
        /// spans whose end is inclusive.
        /// </summary>
        public SpannableStringBuilder Append(string value) { text += value; return this; }
        public SpannableStringBuilder Append(Java.Lang.ICharSequence value)
        {
            int at = text.Length; text += value?.ToString();
            if (value is SpannedString s) spans.AddRange(s.spans.Select(x => new Span { What = x.What, Start = x.Start + at, End = x.End + at, Flags = x.Flags }));
            return this;
        }
    }

    public static partial class Html
    {
        static readonly string[] blocks = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "li", "blockquote", "header", "body", "table", "tr" };
        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);
        // The markup's text, blocks separated by a blank line, <br> as a line break, entities decoded,
        // <style>/<script> contents dropped; <a href> becomes a URLSpan over the link text.
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            source = (source ?? "").Replace("<![CDATA[", "").Replace("]]>", "");
            source = Regex.Replace(source, @"<(style|script)\b[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            var sb = new StringBuilder();
            var links = new List<(string Href, int Start, int End)>();
            var open = new Stack<(string Href, int Start)>();
            int pos = 0;
            // Only <a href> yields a span in this stub, while Android's Html also turns tags such
            // as <b>, <i> and <font> into style spans.
            foreach (Match m in Regex.Matches(source, @"<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>|<!--.*?-->", RegexOptions.Singleline))
            {
                AppendText(sb, source.Substring(pos, m.Index - pos));
                pos = m.Index + m.Length;
                if (!m.Groups[2].Success || m.Groups[2].Value.Length == 0) continue;
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool closing = m.Groups[1].Value == "/";
                if (tag == "br") sb.Append('\n');
                else if (blocks.Contains(tag)) { if (sb.Length > 0 && !sb.ToString().EndsWith("\n\n")) sb.Append(sb[sb.Length - 1] == '\n' ? "\n" : "\n\n"); }
                else if (tag == "a" && !closing)
                {
                    var href = Regex.Match(m.Groups[3].Value, "href\\s*=\\s*(\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);
                    open.Push((href.Success ? WebUtility.HtmlDecode(href.Groups[2].Success && href.Groups[2].Length > 0 ? href.Groups[2].Value : href.Groups[3].Success && href.Groups[3].Length > 0 ? href.Groups[3].Value : href.Groups[4].Value) : null, sb.Length));
                }
                else if (tag == "a" && open.Count > 0) { var a = open.Pop(); if (a.Href != null) links.Add((a.Href, a.Start, sb.Length)); }
            }
            AppendText(sb, source.Substring(pos));
            string text = sb.ToString().TrimEnd('\n');
            var result = new SpannableString(text);
            foreach (var l in links) result.SetSpan(new Style.URLSpan(l.Href), Math.Min(l.Start, text.Length), Math.Min(l.End, text.Length), SpanTypes.ExclusiveExclusive);
            return result;
        }
        static void AppendText(StringBuilder sb, string raw)
        {
            string t = Regex.Replace(raw, @"\s+", " ");
            if (t.Length == 0) return;
            if (t[0] == ' ' && (sb.Length == 0 || sb[sb.Length - 1] == ' ' || sb[sb.Length - 1] == '\n')) t = t.Substring(1);
            sb.Append(WebUtility.HtmlDecode(t).Replace('\u00A0', ' '));
        }
    }

    public static partial class TextUtils
    {
        public enum TruncateAt { Start = 0, Middle = 1, End = 2, Marquee = 3 }
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int beforeCount, int afterCount) { Text = text?.ToString() ?? ""; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public IEnumerable<char> Text { get; }
        public int Start { get; } public int BeforeCount { get; } public int AfterCount { get; }
    }
}

namespace Android.Text.Style
{
    public abstract partial class CharacterStyle : Java.Lang.Object { }
    public partial class ForegroundColorSpan : CharacterStyle { public ForegroundColorSpan(Color color) { } }
    public partial class RelativeSizeSpan : CharacterStyle { public RelativeSizeSpan(float proportion) { } }
    public partial class AbsoluteSizeSpan : CharacterStyle { public AbsoluteSizeSpan(int size, bool dip) { } }
    public abstract partial class ClickableSpan : CharacterStyle { public abstract void OnClick(Views.View widget); }
    public partial class URLSpan : ClickableSpan
    {
        public URLSpan(string url) { URL = url; }
        public string URL { get; }
        /// <summary>
        /// Clicking does nothing in this stub, while Android opens the URL with an ACTION_VIEW
        /// intent.
        /// </summary>
        public override void OnClick(Views.View widget) { }
    }
}

namespace Android.Text.Method
{
    public partial interface IMovementMethod : IJavaObject { }
    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod { public static LinkMovementMethod Instance { get; } = new LinkMovementMethod(); }
}

namespace Android.Text.Util
{
    [Flags] public enum MatchOptions { WebUrls = 1, EmailAddresses = 2, PhoneNumbers = 4, All = 15 }
}
