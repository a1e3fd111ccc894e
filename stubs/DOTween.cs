// Stand-in for DOTween (DG.Tweening, DG.Tweening.Core, DG.Tweening.Plugins.Options): only the members
// the game calls. A tween moves its value from where it starts to its end value over its duration in
// frames of game time (unscaled with SetUpdate(true)), honours SetLoops (Restart, Yoyo, Incremental;
// -1 = forever) and SetEase, calls OnComplete, and is stopped by Kill (or when its target is
// destroyed). Tweens run in the frame loop after Update.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Mimics the DOTween calls the game uses: each shortcut builds a TweenerCore through
    /// DOTween.To and registers it with a per-frame hook, and Advance turns elapsed time into an
    /// eased position that Apply writes back through the setter. DOTween gives the Quart, Quint,
    /// Expo, Circ, Elastic and Flash eases their own curves, but they move linearly here. DOTween's
    /// WorldAxisAdd and LocalAxisAdd add their angles to the current rotation, but here they tween
    /// to the given Euler angles as absolute values.
    /// </summary>
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset = 0, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash,
    }
    public enum LoopType { Restart = 0, Yoyo = 1, Incremental = 2 }
    public enum RotateMode { Fast = 0, FastBeyond360 = 1, WorldAxisAdd = 2, LocalAxisAdd = 3 }

    public abstract partial class Tween
    {
        internal object target;
        internal TweenCallback onComplete;
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool isUnscaled;
        internal bool started;
        internal bool killed;
        internal bool complete;
        internal float elapsed;

        /// <summary>Sets the value for position t in 0..1 of loop number 'loop'.</summary>
        internal abstract void Apply(float t, int loop);
        internal abstract void Startup();

        internal void Advance(float dt)
        {
            if (killed || complete) return;
            if (target is UnityEngine.Object o && !o) { Kill(false); return; }
            elapsed += dt;
            if (!started) { started = true; Startup(); }
            if (duration <= 0f) { Finish(); return; }
            // a little slack so that n frames of 1/n s end a 1 s tween despite float sums
            int loopIndex = (int)((elapsed + 1e-4f) / duration);
            if (loops >= 0 && loopIndex >= loops) { Finish(); return; }
            float pos = Math.Max(0f, elapsed - loopIndex * duration) / duration;
            Apply(Position(pos, loopIndex), loopIndex);
        }

        float Position(float pos, int loopIndex)
        {
            if (loopType == LoopType.Yoyo && (loopIndex % 2) == 1) pos = 1f - pos;
            return Easing.Evaluate(ease, pos);
        }

        void Finish()
        {
            int last = loops < 0 ? 0 : Math.Max(0, loops - 1);
            Apply(Position(1f, last), last);
            complete = true;
            onComplete?.Invoke();
            Kill(false);
        }

        internal void Kill(bool completeFirst)
        {
            if (killed) return;
            if (completeFirst && !complete) Finish();
            killed = true;
        }
    }

    public abstract partial class Tweener : Tween { }

    /// <summary>Linear, the quadratic/cubic/sine/back families and the bounces; the others run linear.</summary>
    internal static class Easing
    {
        public static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
                case Ease.InQuad: return t * t;
                case Ease.Unset:
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: { float u = t - 1f; return u * u * u + 1f; }
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : (t - 1f) * (2f * t - 2f) * (2f * t - 2f) + 1f;
                case Ease.InBack: return t * t * (2.70158f * t - 1.70158f);
                case Ease.OutBack: { float u = t - 1f; return u * u * (2.70158f * u + 1.70158f) + 1f; }
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - OutBounce(1f - 2f * t)) * 0.5f : OutBounce(2f * t - 1f) * 0.5f + 0.5f;
                default: return t;
            }
        }

        static float OutBounce(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }

    /// <summary>The running tweens, advanced once a frame by the frame loop.</summary>
    internal static partial class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static bool hooked;

        internal static T Register<T>(T t) where T : Tween
        {
            if (!hooked)
            {
                hooked = true;
                World.frameHooks.Add(Update);
            }
            tweens.Add(t);
            return t;
        }

        static void Update()
        {
            foreach (Tween t in tweens.ToArray())
                if (!t.killed) t.Advance(t.isUnscaled ? Time.unscaledDeltaTime : Time.deltaTime);
            tweens.RemoveAll(t => t.killed);
        }

        internal static void Clear() { tweens.Clear(); }

        /// <summary>
        /// The target is the first argument here. DOTween's public To takes only the getter,
        /// setter, end value and duration, and ties a tween to a target later with SetTarget.
        /// </summary>
        internal static TweenerCore<float, float, FloatOptions> To(object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Register(new TweenerCore<float, float, FloatOptions>(target, getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b, (a, b) => a - b));
        }
        internal static TweenerCore<Vector3, Vector3, VectorOptions> To(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Register(new TweenerCore<Vector3, Vector3, VectorOptions>(target, getter, setter, endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b, (a, b) => a - b));
        }
    }

    public static partial class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        /// <summary>true: the tween runs on unscaled time (goes on while timeScale is 0).</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isUnscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static partial class TweenExtensions
    {
        /// <summary>Stops the tween where it is (complete: jumps to its end and calls OnComplete first).</summary>
        public static void Kill(this Tween t, bool complete = false) { if (t != null) t.Kill(complete); }
    }

    /// <summary>Transform shortcuts.</summary>
    public static partial class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here and in DOLocalMoveX and DOLocalMoveY. In DOTween,
        /// passing true rounds the tweened values to whole numbers.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        { return DOTween.To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        { return DOTween.To(target, () => target.localPosition, v => target.localPosition = v, new Vector3(endValue, 0, 0), duration).Axis(0); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        { return DOTween.To(target, () => target.localPosition, v => target.localPosition = v, new Vector3(0, endValue, 0), duration).Axis(1); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        { return DOTween.To(target, () => target.localScale, v => target.localScale = v, endValue, duration); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        { return DOTween.To(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration); }
        /// <summary>Runs on the local Euler angles: Fast takes the short way round, FastBeyond360 the full way.</summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return DOTween.To(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration).ShortWay(mode == RotateMode.Fast); }
    }

    /// <summary>uGUI shortcuts (DOTween's UI module).</summary>
    public static partial class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        { return DOTween.To(target, () => target.alpha, v => target.alpha = v, endValue, duration); }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public partial class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        readonly DOGetter<T1> getter;
        readonly DOSetter<T1> setter;
        readonly Func<T1, T1, float, T1> lerp;
        readonly Func<T1, T1, T1> add;
        readonly Func<T1, T1, T1> subtract;
        T1 start, end;
        int axis = -1;
        bool shortWay;

        internal TweenerCore(object target, DOGetter<T1> getter, DOSetter<T1> setter, T1 endValue, float duration,
            Func<T1, T1, float, T1> lerp, Func<T1, T1, T1> add, Func<T1, T1, T1> subtract)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            end = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
            this.subtract = subtract;
        }

        /// <summary>Only one axis of a Vector3 moves (DOLocalMoveX, DOLocalMoveY).</summary>
        internal TweenerCore<T1, T2, TPlugOptions> Axis(int index) { axis = index; return this; }
        internal TweenerCore<T1, T2, TPlugOptions> ShortWay(bool on) { shortWay = on; return this; }

        /// <summary>The start value is taken when the tween first runs.</summary>
        internal override void Startup()
        {
            start = getter();
            if (axis >= 0 && start is Vector3 cur && end is Vector3 e)
            {
                Vector3 full = cur;
                full[axis] = e[axis];
                end = (T1)(object)full;
            }
            if (shortWay && start is Vector3 c3 && end is Vector3 e3)
            {
                for (int i = 0; i < 3; i++) e3[i] = c3[i] + Mathf.DeltaAngle(c3[i], e3[i]);
                end = (T1)(object)e3;
            }
        }

        internal override void Apply(float t, int loop)
        {
            T1 s = start, e = end;
            if (loopType == LoopType.Incremental)
            {
                // each loop starts where the last ended
                T1 delta = subtract(end, start);
                for (int i = 0; i < loop; i++) { s = add(s, delta); e = add(e, delta); }
            }
            setter(lerp(s, e, t));
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public partial struct FloatOptions { }
    public partial struct VectorOptions { }
}
