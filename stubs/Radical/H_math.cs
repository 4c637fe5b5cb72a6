// Stand-in for the Radical helpers' H_math: smoothing of a value towards a target, clamping, sine and cosine of degrees.
using UnityEngine;

public static class H_math
{
    /// <summary>
    /// Moves value towards target, keeping `keep` parts of `total` of the old value: value = (value * keep + target * (total - keep)) / total.
    /// Flow(ref v, t, 99, 100) creeps 1% of the way per call, Flow(ref v, t, 1, 2) goes half way.
    /// </summary>
    public static void Flow(ref float value, float target, float keep, float total)
    {
        if (total <= 0f || keep <= 0f) { value = target; return; }
        if (keep >= total) return;
        value = (value * keep + target * (total - keep)) / total;
    }

    /// <summary>Flow for an angle in degrees: goes the short way round to the target (359 -> 1 passes by 0).</summary>
    public static void AngularFlow_GRAD(ref float angle, float target, float keep, float total)
    {
        float difference = (target - angle) % 360f;
        if (difference > 180f) difference -= 360f;
        else if (difference < -180f) difference += 360f;
        float goal = angle + difference;
        Flow(ref angle, goal, keep, total);
    }

    /// <summary>Keeps value within [min, max].</summary>
    public static void Limit(ref float value, float min, float max)
    {
        if (value < min) value = min;
        else if (value > max) value = max;
    }

    /// <summary>Sine of an angle given in degrees.</summary>
    public static float GRADsin(float degrees) { return Mathf.Sin(degrees * Mathf.Deg2Rad); }

    /// <summary>Cosine of an angle given in degrees.</summary>
    public static float GRADcos(float degrees) { return Mathf.Cos(degrees * Mathf.Deg2Rad); }
}
