// Small working replacement for the DOTween library (DG.Tweening): each tween moves its value a
// step every frame in scaled time, then runs its OnComplete.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal Component target;
        internal float duration, elapsed;
        internal Action<float> apply;
        internal TweenCallback onComplete;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal void complete()
        {
            ShortcutExtensions.tweens.Remove(this);
            apply(1);
            onComplete?.Invoke();
        }
    }

    public static class ShortcutExtensions
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        /// <summary>
        /// Every tween advances linearly with elapsed over duration. DOTween eases by default, with
        /// OutQuad.
        /// </summary>
        static Tween run(Component target, float duration, Action<float> apply)
        {
            Tween tween = new Tween { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localScale;
            return run(target, duration, k => target.localScale = Vector3.lerp(from, endValue, k));
        }

        /// <summary>
        /// snapping is ignored here. In DOTween, passing true rounds the moved values to whole
        /// numbers.
        /// </summary>
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = target.position;
            return run(target, duration, k => target.position = Vector3.lerp(from, endValue, k));
        }

        public static Tween DOFade(this Text target, float endValue, float duration)
        {
            float from = target.alpha;
            return run(target, duration, k => target.alpha = from + (endValue - from) * k);
        }

        public static Tween DOFillAmount(this Image target, float endValue, float duration)
        {
            float from = target.fillAmount;
            return run(target, duration, k => target.fillAmount = from + (endValue - from) * k);
        }

        /// <summary>Stops the target's tweens; complete jumps each to its end and runs its OnComplete.</summary>
        public static void DOKill(this Component target, bool complete = false)
        {
            foreach (Tween tween in tweens.FindAll(t => ReferenceEquals(t.target, target)))
            {
                if (complete) tween.complete();
                else tweens.Remove(tween);
            }
        }

        internal static void update(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (!tweens.Contains(tween)) continue;
                tween.elapsed += deltaTime;
                if (tween.elapsed >= tween.duration) tween.complete();
                else tween.apply(tween.elapsed / tween.duration);
            }
        }
    }
}
