// Stand-in for the LeanTween tweening library: LeanTween.scale(...).setEase(...) moves an object's
// localScale to the target over that many seconds of game time, along the ease curve.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType { easeOutBounce }

public class LTDescr
{
    internal GameObject target;
    internal Vector3 from, to;
    internal float duration, passed;

    /// <summary>The game eases every tween with easeOutBounce, the only curve here.</summary>
    public LTDescr setEase(LeanTweenType ease) => this;

    internal static float Eased(float t)
    {
        const float k = 7.5625f, d = 2.75f;
        if (t < 1 / d) return k * t * t;
        if (t < 2 / d) return k * (t -= 1.5f / d) * t + 0.75f;
        if (t < 2.5f / d) return k * (t -= 2.25f / d) * t + 0.9375f;
        return k * (t -= 2.625f / d) * t + 0.984375f;
    }
}

/// <summary>Like LeanTween, it runs its tweens from a hidden object of the scene, made at first use.</summary>
public class LeanTween : MonoBehaviour
{
    static LeanTween host;
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        if (host == null || !FindObjectsOfType<LeanTween>().Contains(host))
        {
            tweens.Clear();
            host = new GameObject("~LeanTween").AddComponent<LeanTween>();
        }
        var tween = new LTDescr { target = gameObject, from = gameObject.transform.localScale, to = to, duration = time };
        tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        foreach (var tween in tweens.ToList())
        {
            tween.passed += Time.deltaTime;
            float t = System.Math.Min(1, tween.passed / tween.duration);
            tween.target.transform.localScale = tween.from + (tween.to - tween.from) * LTDescr.Eased(t);
            if (t >= 1) tweens.Remove(tween);
        }
    }
}
