// Stand-in for DOTween's shortcuts (DG.Tweening.ShortcutExtensions): the DO* methods that tween a component's or material's value.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // ---- value blending (unclamped, so that overshooting eases overshoot) ---------------------------------------
        static float Lerp(float a, float b, float e) { return a + (b - a) * e; }
        static Vector2 Lerp(Vector2 a, Vector2 b, float e) { return new Vector2(Lerp(a.x, b.x, e), Lerp(a.y, b.y, e)); }
        static Vector3 Lerp(Vector3 a, Vector3 b, float e) { return new Vector3(Lerp(a.x, b.x, e), Lerp(a.y, b.y, e), Lerp(a.z, b.z, e)); }
        static Color Lerp(Color a, Color b, float e) { return new Color(Lerp(a.r, b.r, e), Lerp(a.g, b.g, e), Lerp(a.b, b.b, e), Lerp(a.a, b.a, e)); }
        static Color2 Lerp(Color2 a, Color2 b, float e) { return new Color2(Lerp(a.ca, b.ca, e), Lerp(a.cb, b.cb, e)); }
        static Vector2 Snap(Vector2 v) { return new Vector2((float)Math.Round(v.x), (float)Math.Round(v.y)); }

        static Tweener Float(UnityEngine.Object target, Func<float> getter, Action<float> setter, float end, float duration)
        {
            return Tweener.To(target, getter, setter, end, duration, Lerp);
        }
        static Tweener Vector(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration)
        {
            return Tweener.To(target, getter, setter, end, duration, Lerp);
        }
        static Tweener Vector(UnityEngine.Object target, Func<Vector2> getter, Action<Vector2> setter, Vector2 end, float duration, bool snapping)
        {
            return Tweener.To(target, getter, v => setter(snapping ? Snap(v) : v), end, duration, Lerp);
        }
        static Tweener Colour(UnityEngine.Object target, Func<Color> getter, Action<Color> setter, Color end, float duration)
        {
            return Tweener.To(target, getter, setter, end, duration, Lerp);
        }
        static Tweener Alpha(UnityEngine.Object target, Func<Color> getter, Action<Color> setter, float end, float duration)
        {
            return Float(target, () => getter().a, a => { Color c = getter(); c.a = a; setter(c); }, end, duration);
        }

        // Rotation by euler angles, each axis the short way round, as DOTween's default rotate mode.
        static Tweener Rotation(UnityEngine.Object target, Func<Quaternion> getter, Action<Quaternion> setter, Vector3 endEuler, float duration)
        {
            Vector3 start = Vector3.zero, change = Vector3.zero;
            return new Tweener(target, duration,
                () => { start = getter().eulerAngles; change = new Vector3(Turn(endEuler.x - start.x), Turn(endEuler.y - start.y), Turn(endEuler.z - start.z)); },
                e => setter(e >= 1f ? Quaternion.Euler(endEuler) : Quaternion.Euler(start + change * e)));
        }
        static float Turn(float degrees)
        {
            degrees %= 360f;
            if (degrees > 180f) degrees -= 360f;
            else if (degrees < -180f) degrees += 360f;
            return degrees;
        }

        // ---- Transform ----------------------------------------------------------------------------------------------
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration)
        {
            return Vector(t, () => t.position, v => t.position = v, endValue, duration);
        }
        public static Tweener DOMoveX(this Transform t, float endValue, float duration)
        {
            return Float(t, () => t.position.x, x => { Vector3 p = t.position; p.x = x; t.position = p; }, endValue, duration);
        }
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
        {
            return Vector(t, () => t.localPosition, v => t.localPosition = v, endValue, duration);
        }
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration)
        {
            return Float(t, () => t.localPosition.x, x => { Vector3 p = t.localPosition; p.x = x; t.localPosition = p; }, endValue, duration);
        }
        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration)
        {
            return Float(t, () => t.localPosition.y, y => { Vector3 p = t.localPosition; p.y = y; t.localPosition = p; }, endValue, duration);
        }
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        {
            return Vector(t, () => t.localScale, v => t.localScale = v, endValue, duration);
        }
        public static Tweener DOScale(this Transform t, float endValue, float duration)
        {
            return DOScale(t, new Vector3(endValue, endValue, endValue), duration);
        }
        public static Tweener DOScaleX(this Transform t, float endValue, float duration)
        {
            return Float(t, () => t.localScale.x, x => { Vector3 s = t.localScale; s.x = x; t.localScale = s; }, endValue, duration);
        }
        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        {
            return Float(t, () => t.localScale.y, y => { Vector3 s = t.localScale; s.y = y; t.localScale = s; }, endValue, duration);
        }
        public static Tweener DOScaleZ(this Transform t, float endValue, float duration)
        {
            return Float(t, () => t.localScale.z, z => { Vector3 s = t.localScale; s.z = z; t.localScale = s; }, endValue, duration);
        }
        /// <summary>
        /// DOTween's DORotate and DOLocalRotate also take an optional RotateMode; this stub has
        /// none and always turns each axis the short way, as DOTween's default mode does.
        /// </summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration)
        {
            return Rotation(t, () => t.rotation, q => t.rotation = q, endValue, duration);
        }
        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration)
        {
            return Rotation(t, () => t.localRotation, q => t.localRotation = q, endValue, duration);
        }

        // ---- RectTransform (snapping rounds to whole units) ---------------------------------------------------------
        public static Tweener DOSizeDelta(this RectTransform t, Vector2 endValue, float duration, bool snapping = false)
        {
            return Vector(t, () => t.sizeDelta, v => t.sizeDelta = v, endValue, duration, snapping);
        }
        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false)
        {
            return Vector(t, () => t.anchoredPosition, v => t.anchoredPosition = v, endValue, duration, snapping);
        }

        // ---- UI -----------------------------------------------------------------------------------------------------
        public static Tweener DOColor(this Graphic g, Color endValue, float duration)
        {
            return Colour(g, () => g.color, c => g.color = c, endValue, duration);
        }
        public static Tweener DOFade(this Graphic g, float endValue, float duration)
        {
            return Alpha(g, () => g.color, c => g.color = c, endValue, duration);
        }
        public static Tweener DOFillAmount(this Image image, float endValue, float duration)
        {
            return Float(image, () => image.fillAmount, f => image.fillAmount = f, Mathf.Clamp01(endValue), duration);
        }
        public static Tweener DOFade(this CanvasGroup group, float endValue, float duration)
        {
            return Float(group, () => group.alpha, a => group.alpha = a, endValue, duration);
        }

        // ---- renderers, materials, camera, audio --------------------------------------------------------------------
        public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration)
        {
            return Alpha(r, () => r.color, c => r.color = c, endValue, duration);
        }
        /// <summary>Tweens a line's start and end colours from startValue to endValue.</summary>
        public static Tweener DOColor(this LineRenderer line, Color2 startValue, Color2 endValue, float duration)
        {
            return Tweener.To(line, () => startValue, c => line.SetColors(c.ca, c.cb), endValue, duration, Lerp);
        }
        /// <summary>
        /// This stub writes the property without checking it, whereas DOTween first checks that the
        /// material has it and, if not, returns null instead of a tween.
        /// </summary>
        public static Tweener DOColor(this Material m, Color endValue, string property, float duration)
        {
            return Colour(m, () => m.GetColor(property), c => m.SetColor(property, c), endValue, duration);
        }
        public static Tweener DOFloat(this Material m, float endValue, string property, float duration)
        {
            return Float(m, () => m.GetFloat(property), f => m.SetFloat(property, f), endValue, duration);
        }
        public static Tweener DOFieldOfView(this Camera camera, float endValue, float duration)
        {
            return Float(camera, () => camera.fieldOfView, f => camera.fieldOfView = f, endValue, duration);
        }
        public static Tweener DOFade(this AudioSource source, float endValue, float duration)
        {
            return Float(source, () => source.volume, v => source.volume = Mathf.Clamp01(v), Mathf.Clamp01(endValue), duration);
        }
    }
}
