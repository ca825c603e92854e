/*
 * Tweens localScale along an AnimationCurve toward tagetScale in once, loop or ping-pong mode,
 * driven from Update the same way as the rotation tween. The start scale is captured once in Awake
 * as oldscale, so every Play, enable or ResetToStart returns to the original scale rather than the
 * current one. OnEnable clears isbegin and calls Play, which snaps to that scale and zeroes time
 * before Update starts advancing it.
 */
using UnityEngine;
using System;
using FENVEVEX;

[AddComponentMenu("FENVEVEX/公用函数/缩放动画UITweenScale")]
public class UITweenScale : MonoBehaviour
{
    //---------------------------scale = endScale * curve.key[max]

    public TweenType playType;
    public Vector3 tagetScale;
    public AnimationCurve curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    [Range(0,2)]public float Speed = 0.5f;
    public bool IgnoreTimeScale = true;
    public bool finishDestroy = false;

    Vector3 oldscale;
    Vector3 beginscale;
    Vector3 end_scale;
    bool isbegin = false;
    private float curveSpeed;
    private float timeSpeed;
    private float pingpangDirection = 1;

    void Awake()
    {
        // Taken once, before any tween changes the scale.
        oldscale = transform.localScale;
    }
    void OnEnable()
    {
        isbegin = false;
        Play();
    }

    public void Play()
    {
        if (isbegin)
            return;

        beginscale = oldscale;
        end_scale = tagetScale * curve.keys[curve.length - 1].value;

        ResetToStart();
        isbegin = true;
    }

    void Update()
    {
        if (!isbegin)
            return;
        switch (playType)
        {
            case TweenType.once:
                if (curveSpeed != curve.keys[curve.length - 1].value)
                {
                    
                    if (IgnoreTimeScale)
                        timeSpeed += Time.unscaledDeltaTime;
                    else
                        timeSpeed += Time.deltaTime;

                    curveSpeed = curve.Evaluate(timeSpeed * Speed);
                    // Example with the default curve, Speed 0.5 and a scale of 1 going to 2: after
                    // 1 second the value is 0.5, giving 1.5; after 2 seconds it holds at 2 and the
                    // next frame ends the tween.
                    transform.localScale = beginscale + (tagetScale - beginscale) * curveSpeed;
                }
                else
                {
                    isbegin = false;
                    // finishDestroy removes the whole GameObject, not just this component.
                    if (finishDestroy)
                        Destroy(gameObject);
                }
                break;
            case TweenType.loop:
                
                if (IgnoreTimeScale)
                    timeSpeed += Time.unscaledDeltaTime;
                else
                    timeSpeed += Time.deltaTime;

                curveSpeed = curve.Evaluate(timeSpeed * Speed);
                transform.localScale = beginscale + (tagetScale - beginscale) * curveSpeed;
                if (curveSpeed == curve.keys[curve.length - 1].value)
                {
                     ResetToStart();
                }
                break;

            case TweenType.pingPang:
                if (IgnoreTimeScale)
                    timeSpeed += pingpangDirection * Time.unscaledDeltaTime;
                else
                    timeSpeed += pingpangDirection * Time.deltaTime;
                curveSpeed = curve.Evaluate(timeSpeed * Speed);
                transform.localScale = beginscale + (tagetScale - beginscale) * curveSpeed;

                // Flips direction at either end of the curve; the exact comparisons rely on the
                // curve clamping to its end key values.
                if (curveSpeed == curve.keys[curve.length - 1].value)
                {
                    pingpangDirection = -1;
                }
                else if (curveSpeed == curve.keys[0].value)
                {
                    pingpangDirection = 1;
                }
                break;
        }
    }
    public void ResetToStart()
    {
        transform.localScale = oldscale;
        curveSpeed = timeSpeed = 0f;
    }
}
