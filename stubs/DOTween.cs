// Stand-in for DOTween (DG.Tweening, DG.Tweening.Core, DG.Tweening.Plugins.Options): only the members
// the game calls and their obvious companions. A tween moves its value from where it starts (after its
// delay) to its end value over its duration in frames of game time (unscaled with SetUpdate(true)),
// honours SetLoops (Restart, Yoyo, Incremental; -1 = forever) and SetEase, calls OnComplete, and is
// stopped by Kill (or when its target is destroyed). Tweens run in the frame loop after Update.
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public enum Ease
    {
        Unset = 0, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash,
    }
    public enum LoopType { Restart = 0, Yoyo = 1, Incremental = 2 }
    public enum RotateMode { Fast = 0, FastBeyond360 = 1, WorldAxisAdd = 2, LocalAxisAdd = 3 }
    public enum UpdateType { Normal = 0, Late = 1, Fixed = 2, Manual = 3 }
    public enum PathType { Linear = 0, CatmullRom = 1 }
    public enum ScrambleMode { None = 0, All = 1 }

    public abstract partial class Tween
    {
        public object target;
        public object id;
        public float timeScale = 1f;
        public TweenCallback onComplete, onUpdate, onKill, onStart, onStepComplete, onPlay, onPause;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = DOTween.defaultEaseType;
        internal bool isUnscaled;
        internal bool isRelative;
        internal bool autoKill = true;
        internal bool started;
        internal bool playing = true;
        internal bool killed;
        internal bool complete;
        internal float elapsed;
        internal int completedLoops;

        public bool active { get { return !killed; } }
        public bool isComplete { get { return complete; } }

        /// <summary>Sets the value for position t in 0..1 of loop number 'loop'.</summary>
        internal abstract void Apply(float t, int loop);
        internal abstract void Startup();
        internal virtual bool TargetGone() { return target is UnityEngine.Object o && !o; }

        internal void Advance(float dt)
        {
            if (killed || !playing || complete) return;
            if (TargetGone()) { Kill(false); return; }
            elapsed += dt * timeScale;
            if (elapsed < delay) return;
            if (!started) { started = true; Startup(); onStart?.Invoke(); }
            float t = elapsed - delay;
            if (duration <= 0f) { Finish(); return; }
            // a little slack so that n frames of 1/n s end a 1 s tween despite float sums
            int loopIndex = (int)((t + 1e-4f) / duration);
            if (loops >= 0 && loopIndex >= loops) { Finish(); return; }
            while (completedLoops < loopIndex) { completedLoops++; onStepComplete?.Invoke(); }
            float pos = Math.Max(0f, t - loopIndex * duration) / duration;
            Apply(Position(pos, loopIndex), loopIndex);
            onUpdate?.Invoke();
        }

        float Position(float pos, int loopIndex)
        {
            if (loopType == LoopType.Yoyo && (loopIndex % 2) == 1) pos = 1f - pos;
            return Easing.Evaluate(ease, pos);
        }

        internal void Finish()
        {
            if (!started) { started = true; Startup(); }
            int last = loops < 0 ? 0 : Math.Max(0, loops - 1);
            Apply(Position(1f, last), last);
            complete = true;
            onUpdate?.Invoke();
            onStepComplete?.Invoke();
            onComplete?.Invoke();
            if (autoKill) Kill(false);
        }

        internal void Kill(bool completeFirst)
        {
            if (killed) return;
            if (completeFirst && !complete) { bool ak = autoKill; autoKill = false; Finish(); autoKill = ak; }
            killed = true;
            onKill?.Invoke();
        }
    }

    public abstract partial class Tweener : Tween
    {
        public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue = false);
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1f);
    }

    public sealed partial class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();
        readonly List<KeyValuePair<float, TweenCallback>> callbacks = new List<KeyValuePair<float, TweenCallback>>();
        float end;
        float lastTime;

        internal void Add(float at, Tween t)
        {
            DOTween.tweens.Remove(t);
            t.delay = 0f;
            items.Add(new KeyValuePair<float, Tween>(at, t));
            end = Math.Max(end, at + t.delay + t.duration * Math.Max(1, t.loops));
            duration = end;
        }
        internal float End { get { return end; } }
        internal void AddCallback(float at, TweenCallback cb) { callbacks.Add(new KeyValuePair<float, TweenCallback>(at, cb)); }

        internal override void Startup() { }
        internal override bool TargetGone() { return false; }
        internal override void Apply(float t, int loop)
        {
            float time = t * duration;
            foreach (var it in items)
            {
                float local = time - it.Key;
                if (local < 0f) continue;
                Tween tw = it.Value;
                if (!tw.started) { tw.started = true; tw.Startup(); }
                float len = tw.duration * Math.Max(1, tw.loops);
                if (local >= len) { if (!tw.complete) { tw.Apply(1f, Math.Max(0, tw.loops - 1)); tw.complete = true; tw.onComplete?.Invoke(); } }
                else tw.Apply(Easing.Evaluate(tw.ease, (local % tw.duration) / tw.duration), (int)(local / tw.duration));
            }
            foreach (var cb in callbacks) if (cb.Key <= time && cb.Key >= lastTime) cb.Value?.Invoke();
            lastTime = time + 1e-6f;
        }
    }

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

    public partial class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static bool hooked;

        public static Ease defaultEaseType = Ease.OutQuad;
        public static LoopType defaultLoopType = LoopType.Restart;
        public static bool defaultAutoKill = true;
        public static float timeScale = 1f;
        public static bool useSafeMode = true;

        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null) { Hook(); return null; }
        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity) { }

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            World.frameHooks.Add(Update);
        }

        internal static T Register<T>(T t) where T : Tween
        {
            Hook();
            tweens.Add(t);
            return t;
        }

        /// <summary>One frame of every tween (called by the frame loop).</summary>
        internal static void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed) continue;
                t.Advance((t.isUnscaled ? Time.unscaledDeltaTime : Time.deltaTime) * timeScale);
            }
            tweens.RemoveAll(t => t.killed);
        }

        internal static void Clear() { tweens.Clear(); }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Register(new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b));
        }
        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Register(new TweenerCore<int, int, NoOptions>(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * t), (a, b) => a + b));
        }
        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Register(new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b));
        }
        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Register(new TweenerCore<Vector2, Vector2, VectorOptions>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b));
        }
        public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Register(new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b));
        }
        public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return Register(new TweenerCore<Color, Color, ColorOptions>(getter, setter, new Color(0, 0, 0, endValue), duration,
                (a, b, t) => new Color(a.r, a.g, a.b, a.a + (b.a - a.a) * t), (a, b) => new Color(a.r, a.g, a.b, a.a + b.a)));
        }
        public static Sequence Sequence() { return Register(new Sequence()); }

        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray())
                if (!t.killed && (Equals(t.target, targetOrId) || Equals(t.id, targetOrId))) { t.Kill(complete); n++; }
            return n;
        }
        public static int KillAll(bool complete = false)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray()) if (!t.killed) { t.Kill(complete); n++; }
            return n;
        }
        public static int Complete(object targetOrId) { return Kill(targetOrId, true); }
        public static int Pause(object targetOrId)
        {
            int n = 0;
            foreach (Tween t in tweens) if (Equals(t.target, targetOrId) || Equals(t.id, targetOrId)) { t.playing = false; n++; }
            return n;
        }
        public static int Play(object targetOrId)
        {
            int n = 0;
            foreach (Tween t in tweens) if (Equals(t.target, targetOrId) || Equals(t.id, targetOrId)) { t.playing = true; n++; }
            return n;
        }
        public static int PauseAll() { foreach (Tween t in tweens) t.playing = false; return tweens.Count; }
        public static int PlayAll() { foreach (Tween t in tweens) t.playing = true; return tweens.Count; }
        public static bool IsTweening(object targetOrId) { return tweens.Any(t => !t.killed && t.playing && (Equals(t.target, targetOrId) || Equals(t.id, targetOrId))); }
        public static int TotalPlayingTweens() { return tweens.Count(t => !t.killed && t.playing); }
    }

    public partial interface IDOTweenInit { }
    public enum LogBehaviour { Default = 0, Verbose = 1, ErrorsOnly = 2 }

    public static partial class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isUnscaled = isIndependentUpdate; return t; }
        public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween { return t; }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate) where T : Tween { t.isUnscaled = isIndependentUpdate; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T SetAutoKill<T>(this T t) where T : Tween { t.autoKill = true; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T SetRelative<T>(this T t) where T : Tween { t.isRelative = true; return t; }
        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween { t.isRelative = isRelative; return t; }
        public static T SetSpeedBased<T>(this T t) where T : Tween { return t; }
        public static T SetRecyclable<T>(this T t) where T : Tween { return t; }
        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween { return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween { t.onPause = action; return t; }
        public static T From<T>(this T t) where T : Tweener { if (t is IFromTweener f) f.MakeFrom(); return t; }

        public static Sequence Append(this Sequence s, Tween t) { s.Add(s.End, t); return s; }
        public static Sequence Join(this Sequence s, Tween t) { s.Add(Math.Max(0f, s.End - t.duration), t); return s; }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { s.Add(atPosition, t); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.Add(s.End, new TweenerCore<float, float, FloatOptions>(() => 0f, v => { }, 0f, interval, (a, b, x) => a, (a, b) => a)); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.AddCallback(s.End, callback); return s; }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) { s.AddCallback(atPosition, callback); return s; }
    }

    public static partial class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) { if (t != null) t.Kill(complete); }
        public static void Complete(this Tween t) { if (t != null && !t.killed) t.Finish(); }
        public static void Complete(this Tween t, bool withCallbacks) { Complete(t); }
        public static T Pause<T>(this T t) where T : Tween { if (t != null) { t.playing = false; t.onPause?.Invoke(); } return t; }
        public static T Play<T>(this T t) where T : Tween { if (t != null) { t.playing = true; t.onPlay?.Invoke(); } return t; }
        public static void TogglePause(this Tween t) { if (t != null) t.playing = !t.playing; }
        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            if (t == null) return;
            t.elapsed = includeDelay ? 0f : t.delay;
            t.completedLoops = 0; t.complete = false; t.playing = true;
            if (t.started) t.Apply(0f, 0);
        }
        public static void Rewind(this Tween t, bool includeDelay = true) { if (t == null) return; t.elapsed = 0f; t.completedLoops = 0; t.complete = false; t.playing = false; if (t.started) t.Apply(0f, 0); }
        public static void Goto(this Tween t, float to, bool andPlay = false)
        {
            if (t == null) return;
            t.elapsed = t.delay + to; t.playing = andPlay;
            if (!t.started) { t.started = true; t.Startup(); }
            t.Apply(t.duration <= 0 ? 1f : Easing.Evaluate(t.ease, Mathf.Clamp01(to / t.duration)), 0);
        }
        public static bool IsActive(this Tween t) { return t != null && !t.killed; }
        public static bool IsPlaying(this Tween t) { return t != null && !t.killed && t.playing && !t.complete; }
        public static bool IsComplete(this Tween t) { return t != null && t.complete; }
        public static float Duration(this Tween t, bool includeLoops = true) { return t == null ? 0f : includeLoops && t.loops > 0 ? t.duration * t.loops : t.duration; }
        public static float Elapsed(this Tween t, bool includeLoops = true) { return t == null ? 0f : Math.Max(0f, t.elapsed - t.delay); }
        public static int CompletedLoops(this Tween t) { return t == null ? 0 : t.completedLoops; }
        public static CustomYieldInstruction WaitForCompletion(this Tween t) { return new WaitUntilTween(t); }
    }

    internal sealed class WaitUntilTween : CustomYieldInstruction
    {
        readonly Tween t;
        public WaitUntilTween(Tween t) { this.t = t; }
        public override bool keepWaiting { get { return t != null && !t.killed && !t.complete; } }
    }

    internal interface IFromTweener { void MakeFrom(); }

    /// <summary>Transform shortcuts (DOMove, DOLocalMove, DOScale, DORotate ...).</summary>
    public static partial class ShortcutExtensions
    {
        static TweenerCore<Vector3, Vector3, VectorOptions> V3(object target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float duration)
        {
            var t = DOTween.To(g, s, end, duration);
            t.target = target;
            return t;
        }
        static TweenerCore<float, float, FloatOptions> F(object target, DOGetter<float> g, DOSetter<float> s, float end, float duration)
        {
            var t = DOTween.To(g, s, end, duration);
            t.target = target;
            return t;
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        { return V3(target, () => target.position, v => target.position = v, endValue, duration); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        { return V3(target, () => target.position, v => target.position = v, new Vector3(endValue, 0, 0), duration).Axis(0); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        { return V3(target, () => target.position, v => target.position = v, new Vector3(0, endValue, 0), duration).Axis(1); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        { return V3(target, () => target.position, v => target.position = v, new Vector3(0, 0, endValue), duration).Axis(2); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        { return V3(target, () => target.localPosition, v => target.localPosition = v, endValue, duration); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        { return V3(target, () => target.localPosition, v => target.localPosition = v, new Vector3(endValue, 0, 0), duration).Axis(0); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        { return V3(target, () => target.localPosition, v => target.localPosition = v, new Vector3(0, endValue, 0), duration).Axis(1); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        { return V3(target, () => target.localPosition, v => target.localPosition = v, new Vector3(0, 0, endValue), duration).Axis(2); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        { return V3(target, () => target.localScale, v => target.localScale = v, endValue, duration); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        { return V3(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleX(this Transform target, float endValue, float duration)
        { return V3(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, 0, 0), duration).Axis(0); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
        { return V3(target, () => target.localScale, v => target.localScale = v, new Vector3(0, endValue, 0), duration).Axis(1); }
        /// <summary>Rotation tweens run on Euler angles (FastBeyond360 turns the full way).</summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return V3(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration).Euler(mode); }
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return V3(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration).Euler(mode); }
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            Vector3 start = target.localScale;
            var t = F(target, () => 0f, x => target.localScale = start + punch * (float)Math.Sin(x * Math.PI), 1f, duration);
            t.ease = Ease.Linear;
            return t;
        }
        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false)
        {
            Vector3 start = target.localPosition;
            var t = F(target, () => 0f, x => target.localPosition = start + punch * (float)Math.Sin(x * Math.PI), 1f, duration);
            t.ease = Ease.Linear;
            return t;
        }
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            Vector3 start = target.localPosition;
            var t = F(target, () => 0f, x => target.localPosition = x >= 1f ? start : start + UnityEngine.Random.insideUnitSphere * strength * (1f - x), 1f, duration);
            t.ease = Ease.Linear;
            return t;
        }
        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            Vector3 start = target.localScale;
            var t = F(target, () => 0f, x => target.localScale = x >= 1f ? start : start + UnityEngine.Random.insideUnitSphere * strength * (1f - x), 1f, duration);
            t.ease = Ease.Linear;
            return t;
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, float duration)
        { var t = DOTween.To(() => target.color, c => target.color = c, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, float duration)
        { var t = DOTween.ToAlpha(() => target.color, c => target.color = c, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this SpriteRenderer target, Color endValue, float duration)
        { var t = DOTween.To(() => target.color, c => target.color = c, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration)
        { var t = DOTween.ToAlpha(() => target.color, c => target.color = c, endValue, duration); t.target = target; return t; }
        public static TweenerCore<float, float, FloatOptions> DOFieldOfView(this Camera target, float endValue, float duration)
        { return F(target, () => target.fieldOfView, v => target.fieldOfView = v, endValue, duration); }
        public static TweenerCore<float, float, FloatOptions> DOOrthoSize(this Camera target, float endValue, float duration)
        { return F(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration); }

        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete) + DOTween.Kill(target.transform, complete); }
        public static int DOKill(this Material target, bool complete = false) { return DOTween.Kill(target, complete); }
        public static int DOComplete(this Component target) { return DOTween.Complete(target); }
        public static int DOPause(this Component target) { return DOTween.Pause(target); }
        public static int DOPlay(this Component target) { return DOTween.Play(target); }
        public static int DORestart(this Component target) { int n = 0; foreach (Tween t in DOTween.tweens) if (Equals(t.target, target)) { t.Restart(); n++; } return n; }
    }

    /// <summary>uGUI shortcuts (DOTween's UI module).</summary>
    public static partial class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        { var t = DOTween.To(() => target.alpha, v => target.alpha = v, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this UnityEngine.UI.Graphic target, float endValue, float duration)
        { var t = DOTween.ToAlpha(() => target.color, c => target.color = c, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this UnityEngine.UI.Graphic target, Color endValue, float duration)
        { var t = DOTween.To(() => target.color, c => target.color = c, endValue, duration); t.target = target; return t; }
        public static TweenerCore<float, float, FloatOptions> DOFillAmount(this UnityEngine.UI.Image target, float endValue, float duration)
        { var t = DOTween.To(() => target.fillAmount, v => target.fillAmount = v, endValue, duration); t.target = target; return t; }
        public static TweenerCore<float, float, FloatOptions> DOValue(this UnityEngine.UI.Slider target, float endValue, float duration, bool snapping = false)
        { var t = DOTween.To(() => target.value, v => target.value = v, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        { var t = DOTween.To(() => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration); t.target = target; return t; }
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        { var t = DOTween.To(() => target.sizeDelta, v => target.sizeDelta = v, endValue, duration); t.target = target; return t; }
        /// <summary>Types the text out: the first n characters of endValue, n growing over the duration.</summary>
        public static TweenerCore<float, float, FloatOptions> DOText(this UnityEngine.UI.Text target, string endValue, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            string end = endValue ?? "";
            var t = DOTween.To(() => 0f, v => target.text = end.Substring(0, Math.Min(end.Length, (int)Math.Round(v * end.Length))), 1f, duration);
            t.target = target;
            t.ease = Ease.Linear;
            return t;
        }
    }

    public static partial class DOTweenModuleSprite
    {
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration) { return ShortcutExtensions.DOFade(target, endValue, duration); }
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this SpriteRenderer target, Color endValue, float duration) { return ShortcutExtensions.DOColor(target, endValue, duration); }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public partial class TweenerCore<T1, T2, TPlugOptions> : Tweener, IFromTweener where TPlugOptions : struct
    {
        readonly DOGetter<T1> getter;
        readonly DOSetter<T1> setter;
        readonly Func<T1, T1, float, T1> lerp;
        readonly Func<T1, T1, T1> add;
        public T2 startValue, endValue, changeValue;
        public TPlugOptions plugOptions;
        T1 start, end;
        T1 baseStart;
        bool from;
        int axis = -1;
        RotateMode eulerMode = (RotateMode)(-1);

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T1 endValue, float duration, Func<T1, T1, float, T1> lerp, Func<T1, T1, T1> add)
        {
            this.getter = getter;
            this.setter = setter;
            end = endValue;
            this.endValue = (T2)(object)endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
            autoKill = DOTween.defaultAutoKill;
        }

        /// <summary>Only one axis of a Vector3 moves (DOMoveX, DOLocalMoveY, DOScaleX ...).</summary>
        internal TweenerCore<T1, T2, TPlugOptions> Axis(int index) { axis = index; return this; }
        internal TweenerCore<T1, T2, TPlugOptions> Euler(RotateMode mode) { eulerMode = mode; return this; }
        void IFromTweener.MakeFrom() { from = true; }

        internal override void Startup()
        {
            T1 current = getter();
            if (axis >= 0 && current is Vector3 cur && end is Vector3 e)
            {
                Vector3 full = cur;
                full[axis] = e[axis];
                end = (T1)(object)full;
            }
            if (isRelative) end = add(current, end);
            if (eulerMode != (RotateMode)(-1) && current is Vector3 c3 && end is Vector3 e3 && eulerMode == RotateMode.Fast)
            {
                // the short way round on each axis
                for (int i = 0; i < 3; i++) { float d = Mathf.DeltaAngle(c3[i], e3[i]); e3[i] = c3[i] + d; }
                end = (T1)(object)e3;
            }
            if (from) { start = end; end = current; setter(start); }
            else start = current;
            baseStart = start;
            startValue = (T2)(object)start;
            endValue = (T2)(object)end;
        }

        internal override void Apply(float t, int loop)
        {
            T1 s = start, e = end;
            if (loopType == LoopType.Incremental && loop > 0)
            {
                // each loop starts where the last ended
                T1 delta = lerp(default(T1), SubtractLike(e, s), 1f);
                for (int i = 0; i < loop; i++) { s = add(s, delta); e = add(e, delta); }
            }
            setter(lerp(s, e, t));
        }

        static T1 SubtractLike(T1 a, T1 b)
        {
            object r;
            if (a is Vector3 va && b is Vector3 vb) r = va - vb;
            else if (a is Vector2 wa && b is Vector2 wb) r = wa - wb;
            else if (a is float fa && b is float fb) r = fa - fb;
            else if (a is int ia && b is int ib) r = ia - ib;
            else if (a is Color ca && b is Color cb) r = ca - cb;
            else r = a;
            return (T1)r;
        }

        public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue = false)
        {
            end = (T1)newEndValue;
            endValue = (T2)newEndValue;
            if (snapStartValue && started) start = getter();
            return this;
        }
        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1f)
        {
            start = (T1)newStartValue;
            startValue = (T2)newStartValue;
            if (newDuration > 0) duration = newDuration;
            return this;
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public partial interface IPlugOptions { }
    public partial struct NoOptions : IPlugOptions { }
    public partial struct FloatOptions : IPlugOptions { public bool snapping; }
    public partial struct VectorOptions : IPlugOptions { public bool snapping; }
    public partial struct QuaternionOptions : IPlugOptions { public RotateMode rotateMode; }
    public partial struct ColorOptions : IPlugOptions { public bool alphaOnly; }
    public partial struct StringOptions : IPlugOptions { public bool richTextEnabled; }
    public partial struct RectOptions : IPlugOptions { public bool snapping; }
}
