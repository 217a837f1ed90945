// Stand-in for DOTween (DG.Tweening): each tween moves its value over its duration as the host's
// frames run, and calls its OnComplete callback after that, never at once.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        readonly float start, duration;
        readonly Action<float> apply;
        TweenCallback onComplete;

        internal Tweener(float duration, Action<float> apply)
        {
            start = Host.time;
            this.duration = duration;
            this.apply = apply;
            Host.tweens.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal bool Advance(float now)
        {
            float t = duration <= 0 ? 1 : Math.Min(1, (now - start) / duration);
            apply(t);
            if (t < 1) return false;
            onComplete?.Invoke();
            return true;
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// Linear in time, so each tween here moves at a constant rate; DOTween's default ease is
        /// OutQuad, which slows toward the end.
        /// </summary>
        static float Lerp(float a, float b, float t) { return a + (b - a) * t; }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            var from = target.localPosition;
            return new Tweener(duration, t => target.localPosition = new Vector3(Lerp(from.x, endValue, t), from.y, from.z));
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            var from = target.position;
            return new Tweener(duration, t => target.position = new Vector3(Lerp(from.x, endValue, t), from.y, from.z));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            var from = target.localScale;
            return new Tweener(duration, t => target.localScale =
                new Vector3(Lerp(from.x, endValue.x, t), Lerp(from.y, endValue.y, t), Lerp(from.z, endValue.z, t)));
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float from = target.alpha;
            return new Tweener(duration, t => target.alpha = Lerp(from, endValue, t));
        }
    }
}
