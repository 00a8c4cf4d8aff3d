// Stand-in for the tween helper: only the scale punch the scripts call.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 amount, restScale;
    float time, elapsed;

    /// <summary>Over time seconds of game time, shakes target's scale by a fading share of amount, then puts it back.</summary>
    public static void PunchScale(GameObject target, Vector3 amount, float time)
    {
        var tween = target.AddComponent<iTween>();
        tween.amount = amount;
        tween.time = time;
        tween.restScale = target.transform.localScale;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float left = 1 - elapsed / time;
        if (left <= 0)
        {
            transform.localScale = restScale;
            Destroy(this);
            return;
        }
        float swing = (float)System.Math.Sin(elapsed / time * System.Math.PI * 4) * left;
        transform.localScale = restScale + amount * swing;
    }
}
