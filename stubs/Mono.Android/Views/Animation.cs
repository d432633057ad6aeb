// Stand-in for Android.Animation and Android.Views.Animations of Mono.Android: an animation jumps to its end at once;
// update listeners hear the end value, end listeners are told on the UI queue (so ones added right after Start are told too).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Animation
{
    public partial interface ITimeInterpolator : IJavaObject { float GetInterpolation(float input); }
    public partial interface ITypeEvaluator : IJavaObject { Java.Lang.Object Evaluate(float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue); }

    public abstract partial class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public event EventHandler AnimationCancel;
        public virtual long Duration { get; set; } = 300;
        public virtual Animator SetDuration(long duration) { Duration = duration; return this; }
        /// <summary>
        /// The delay is stored, but Start never waits for it; in Android the animation begins only
        /// after the start delay has passed.
        /// </summary>
        public virtual long StartDelay { get; set; }
        public ITimeInterpolator Interpolator { get; set; }
        public virtual void SetInterpolator(ITimeInterpolator value) => Interpolator = value;
        public bool IsRunning { get; private set; }
        public virtual void Start()
        {
            IsRunning = true;
            AnimationStart?.Invoke(this, EventArgs.Empty);
            Finish();
            Android.App.Host.Post(() =>
            {
                if (!IsRunning) return;
                IsRunning = false;
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            });
        }
        // Sets the end state (values, targets) and tells update listeners.
        internal abstract void Finish();
        public virtual void Cancel()
        {
            if (!IsRunning) return;
            IsRunning = false;
            AnimationCancel?.Invoke(this, EventArgs.Empty);
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// The body is empty here, so the end value is not set and no end listener is told; in
        /// Android, End jumps to the end values and tells the end listeners.
        /// </summary>
        public virtual void End() { }
    }

    public partial class ValueAnimator : Animator
    {
        public partial interface IAnimatorUpdateListener : IJavaObject { void OnAnimationUpdate(ValueAnimator animation); }
        readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener>();
        internal Java.Lang.Object[] values = Array.Empty<Java.Lang.Object>();
        ITypeEvaluator evaluator;
        public ValueAnimator() { }
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { values = values.Select(v => (Java.Lang.Object)new Java.Lang.Float(v)).ToArray() };
        public static ValueAnimator OfObject(ITypeEvaluator evaluator, params Java.Lang.Object[] values) => new ValueAnimator { evaluator = evaluator, values = values };
        public Java.Lang.Object AnimatedValue { get; private set; }
        public void AddUpdateListener(IAnimatorUpdateListener listener) => updateListeners.Add(listener);
        public override Animator SetDuration(long duration) { Duration = duration; return this; }
        internal override void Finish()
        {
            if (values.Length == 0) return;
            AnimatedValue = evaluator != null && values.Length > 1 ? evaluator.Evaluate(1f, values[0], values[values.Length - 1]) : values[values.Length - 1];
            OnEndValue();
            foreach (var l in updateListeners.ToArray()) l.OnAnimationUpdate(this);
        }
        internal virtual void OnEndValue() { }
    }

    public sealed partial class ObjectAnimator : ValueAnimator
    {
        public Java.Lang.Object Target { get; set; }
        string PropertyName;
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) =>
            new ObjectAnimator { Target = target, PropertyName = propertyName, values = values.Select(v => (Java.Lang.Object)new Java.Lang.Float(v)).ToArray() };
        public override Animator SetDuration(long duration) { Duration = duration; return this; }
        // The Java property name ("translationX", "alpha") is the C# property or Set method of the target.
        internal override void OnEndValue()
        {
            if (Target == null || string.IsNullOrEmpty(PropertyName)) return;
            string name = char.ToUpperInvariant(PropertyName[0]) + PropertyName.Substring(1);
            var t = Target.GetType();
            var p = t.GetProperty(name);
            object v = AnimatedValue is Java.Lang.Float f ? f.FloatValue() : AnimatedValue is Java.Lang.Integer i ? i.IntValue() : (object)AnimatedValue;
            if (p != null && p.CanWrite) p.SetValue(Target, Convert.ChangeType(v, p.PropertyType));
            else t.GetMethod("Set" + name, new[] { v.GetType() })?.Invoke(Target, new[] { v });
        }
    }

    public sealed partial class AnimatorSet : Animator
    {
        readonly List<Animator> children = new List<Animator>();
        public AnimatorSet() { }
        public void PlayTogether(params Animator[] items) => children.AddRange(items);
        /// <summary>
        /// This is the same as PlayTogether here: Finish starts every child at once. In Android,
        /// each child starts only when the one before it ends.
        /// </summary>
        public void PlaySequentially(params Animator[] items) => children.AddRange(items);
        public override Animator SetDuration(long duration) { Duration = duration; foreach (var c in children) c.Duration = duration; return this; }
        public override void SetInterpolator(ITimeInterpolator value) { Interpolator = value; foreach (var c in children) c.Interpolator = value; }
        internal override void Finish() { foreach (var c in children) c.Start(); }
    }

    public partial class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
    {
        /// <summary>
        /// Android's ArgbEvaluator blends each colour channel by the fraction. Here the result is
        /// the end value for fraction 1 or more and the start value otherwise. ValueAnimator.Finish
        /// only asks for fraction 1, so it always gets the end value.
        /// </summary>
        public Java.Lang.Object Evaluate(float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue) => fraction >= 1f ? endValue : startValue;
    }
}

namespace Android.Views.Animations
{
    public enum RepeatMode { Restart = 1, Reverse = 2 }
    public partial interface IInterpolator : Android.Animation.ITimeInterpolator { }
    public abstract partial class BaseInterpolator : Java.Lang.Object, IInterpolator { public abstract float GetInterpolation(float input); }
    public partial class LinearInterpolator : BaseInterpolator { public override float GetInterpolation(float input) => input; }
    public partial class AccelerateInterpolator : BaseInterpolator { public override float GetInterpolation(float input) => input * input; }
    public partial class DecelerateInterpolator : BaseInterpolator { public override float GetInterpolation(float input) => 1 - (1 - input) * (1 - input); }
    public partial class AccelerateDecelerateInterpolator : BaseInterpolator { public override float GetInterpolation(float input) => (float)(Math.Cos((input + 1) * Math.PI) / 2 + 0.5); }

    public partial class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
        public Android.Graphics.Matrix Matrix { get; } = new Android.Graphics.Matrix();
    }

    public partial class Animation : Java.Lang.Object
    {
        public partial class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs(Animation animation) { Animation = animation; } public Animation Animation { get; } }
        public partial class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs(Animation animation) { Animation = animation; } public Animation Animation { get; } }
        public Animation() { }
        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public bool FillAfter { get; set; }
        public bool FillBefore { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public IInterpolator Interpolator { get; set; }
        bool ended;
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public virtual void Initialize(int width, int height, int parentWidth, int parentHeight) { }
        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }
        public virtual bool WillChangeBounds() => true;
        /// <summary>
        /// Here Cancel only marks the animation ended, so the queued AnimationEnd never fires. In
        /// Android, cancelling an animation tells its listener that the animation has ended.
        /// </summary>
        public void Cancel() => ended = true;
        // View.StartAnimation: the end state is applied at once, the end is told on the UI queue once the start offset and duration have passed.
        internal void RunOn(View view)
        {
            ended = false;
            var parent = view.Parent as View;
            Initialize(view.Width, view.Height, parent?.Width ?? 0, parent?.Height ?? 0);
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            var t = new Transformation();
            ApplyTransformation(1f, t);
            if (FillAfter && t.Alpha != 1f) view.Alpha = t.Alpha;
            Android.App.Host.PostDelayed(() =>
            {
                if (ended) return;
                ended = true;
                if (view.Animation == this) view.ClearAnimation();
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
            }, StartOffset + Duration);
        }
    }
    public static partial class AnimationUtils
    {
        // Of the animation resource (Resources/anim) only its run is read, to its last end (start offset plus duration);
        // its effect on the view is not modelled.
        public static Animation LoadAnimation(Context context, int id)
        {
            string path = System.IO.Path.Combine(ResourceTable.Directory, "anim", ResourceTable.Name(id) + ".xml");
            XNamespace android = "http://schemas.android.com/apk/res/android";
            long Ms(XElement e, string name) => long.TryParse((string)e.Attribute(android + name), out long ms) ? ms : 0;
            return new Animation { Duration = System.IO.File.Exists(path) ? XDocument.Load(path).Root.DescendantsAndSelf().Max(e => Ms(e, "startOffset") + Ms(e, "duration")) : 0 };
        }
    }
}
