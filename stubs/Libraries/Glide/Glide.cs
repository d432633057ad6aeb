// Stand-in for Glide (Bumptech.Glide.*): the request chains the app builds; Into(view) records the source on the view (Glide.SourceOf) and shows the placeholder, as Glide does while a load is pending (nothing is fetched here).
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Bumptech.Glide.Load;
using Bumptech.Glide.Request;
using Bumptech.Glide.Request.Target;

namespace Bumptech.Glide
{
    public partial class Glide : Java.Lang.Object
    {
        static readonly ConditionalWeakTable<ImageView, object> sources = new ConditionalWeakTable<ImageView, object>();
        /// <summary>The source (URL string, resource id, uri…) last loaded into the view, or null.</summary>
        public static object SourceOf(ImageView view) => view != null && sources.TryGetValue(view, out var s) ? s : null;
        /// <summary>
        /// Remove comes first because ConditionalWeakTable.Add throws on a key already present; a
        /// null source leaves the view unrecorded.
        /// </summary>
        internal static void Record(ImageView view, object source) { sources.Remove(view); if (source != null) sources.Add(view, source); }

        /// <summary>
        /// The argument is ignored and each call gives a new manager, with none of Glide's
        /// lifecycle tracking or caching.
        /// </summary>
        public static RequestManager With(Context context) => new RequestManager();
        public static RequestManager With(AndroidX.Fragment.App.Fragment fragment) => new RequestManager();
    }

    public partial class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(string url) => new RequestBuilder(url);
        /// <summary>Cancels the view's request: its recorded source is dropped.</summary>
        public void Clear(Android.Views.View view) { if (view is ImageView iv) Glide.Record(iv, null); }
    }

    public partial class RequestBuilder : Java.Lang.Object
    {
        internal RequestBuilder(object source) { Source = source; }
        public object Source { get; }
        public int PlaceholderId { get; private set; }
        public Drawable PlaceholderDrawable { get; private set; }
        public RequestOptions Options { get; } = new RequestOptions();
        public TransitionOptions TransitionOptions { get; private set; }

        public RequestBuilder Placeholder(int resourceId) { PlaceholderId = resourceId; PlaceholderDrawable = null; return this; }
        public RequestBuilder Placeholder(Drawable drawable) { PlaceholderDrawable = drawable; PlaceholderId = 0; return this; }
        public RequestBuilder Transition(TransitionOptions options) { TransitionOptions = options; return this; }
        public RequestBuilder Apply(RequestOptions options) { Options.Transformations.AddRange(options.Transformations); Options.IsFitCenter |= options.IsFitCenter; return this; }
        public RequestBuilder FitCenter() { Options.IsFitCenter = true; return this; }
        public RequestBuilder Transform(ITransformation transformation) { Options.Transform(transformation); return this; }

        /// <summary>Records the source on the view and shows the placeholder.</summary>
        public ViewTarget Into(ImageView view)
        {
            // The options, transition and transformations gathered on this builder stay unused;
            // Glide would apply them to the loaded image.
            Glide.Record(view, Source);
            if (PlaceholderId != 0) view.SetImageResource(PlaceholderId);
            else view.SetImageDrawable(PlaceholderDrawable);
            return new ViewTarget(view);
        }
    }

    public abstract partial class TransitionOptions : Java.Lang.Object
    {
        public int CrossFadeDuration { get; protected set; }
    }
}

namespace Bumptech.Glide.Request
{
    public partial class RequestOptions : Java.Lang.Object
    {
        internal readonly System.Collections.Generic.List<ITransformation> Transformations = new System.Collections.Generic.List<ITransformation>();
        internal bool IsFitCenter;
        public RequestOptions Transform(ITransformation transformation) { Transformations.Add(transformation); return this; }
        public static RequestOptions BitmapTransform(ITransformation transformation) => new RequestOptions().Transform(transformation);
    }
}

namespace Bumptech.Glide.Request.Target
{
    public partial class ViewTarget : Java.Lang.Object
    {
        public ViewTarget(Android.Views.View view) { View = view; }
        public Android.Views.View View { get; }
    }
}

namespace Bumptech.Glide.Load
{
    public partial interface ITransformation { }

    public partial class MultiTransformation : Java.Lang.Object, ITransformation
    {
        public MultiTransformation(params ITransformation[] transformations) { Transformations = transformations; }
        public ITransformation[] Transformations { get; }
    }
}

namespace Bumptech.Glide.Load.Resource.Bitmap
{
    public abstract partial class BitmapTransformation : Java.Lang.Object, ITransformation { }
    public partial class CenterCrop : BitmapTransformation { }
    public partial class CircleCrop : BitmapTransformation { }
    public partial class RoundedCorners : BitmapTransformation
    {
        public RoundedCorners(int roundingRadius) { RoundingRadius = roundingRadius; }
        public int RoundingRadius { get; }
    }
}

namespace Bumptech.Glide.Load.Resource.Drawable
{
    public partial class DrawableTransitionOptions : TransitionOptions
    {
        public DrawableTransitionOptions CrossFade(int duration) { CrossFadeDuration = duration; return this; }
        public static DrawableTransitionOptions WithCrossFade(int duration) => new DrawableTransitionOptions().CrossFade(duration);
    }
}

// The app imports these packages of Glide and names nothing in them.
namespace Bumptech.Glide.Load.Engine { public abstract partial class DiskCacheStrategy : Java.Lang.Object { } }
namespace Bumptech.Glide.Load.Resource.Gif { public static partial class GifOptions { } }
namespace Bumptech.Glide.Request.Transition { public partial interface ITransition { } }
