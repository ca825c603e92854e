/*
 * Tweens a local rotation along an AnimationCurve, once, looping or back and forth. Each enable
 * clears isbegin and calls Play, which captures the current rotation as the start and snaps to it.
 * Update then advances timeSpeed and sets the rotation to start + (tagetRotation - start) *
 * curve(timeSpeed * Speed). ResetToStart restores the start and zeroes time, and loop mode calls
 * it on each wrap.
 */
using UnityEngine;
using System;
using FENVEVEX;

[AddComponentMenu("FENVEVEX/公用函数/旋转动画UITweenRotation")]
public class UITweenRotation : MonoBehaviour
{
    public TweenType playType;
    public Vector3 tagetRotation;
    public AnimationCurve curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    /// <summary>
    /// Curve time per second; with the default 0..1 curve, 0.5 finishes in 2 seconds and 0 never
    /// advances.
    /// </summary>
    [Range(0,2)]public float Speed = 0.5f;
    public bool IgnoreTimeScale = true;
    public bool finishDestroy = false;

    private RectTransform RectT;
    Vector3 beginrotation;
    Vector3 end_rotation;
    bool isbegin = false;
    private float curveSpeed;
    private float timeSpeed;
    private float pingpangDirection = 1;

    void Awake()
    {
        try
        {
            RectT = transform.GetComponent<RectTransform>();
        }
        catch
        {
        }
    }
    void OnEnable()
    {
        // Clearing isbegin first makes Play restart from the current rotation on every enable.
        isbegin = false;
        Play();
    }

    public void Play()
    {
        if (isbegin)
            return;
        if (RectT != null)
        {
            // The start is the rotation at the moment Play runs, so a re-enable begins from
            // wherever the object was left.
            beginrotation = RectT.localEulerAngles;
        }
        else
        {
            beginrotation = transform.localEulerAngles;
        }

        end_rotation = tagetRotation * curve.keys[curve.length - 1].value;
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
                // Stops only when the curve value exactly equals its last key, which happens once
                // timeSpeed*Speed passes the final key time and the curve clamps there. Example
                // with the default curve, Speed 0.5 and z going from 0 to 90: at 1 second the
                // value is 0.5, so z is 45.
                if (curveSpeed != curve.keys[curve.length - 1].value)
                {

                    if (IgnoreTimeScale)
                        timeSpeed += Time.unscaledDeltaTime;
                    else
                        timeSpeed += Time.deltaTime;

                    curveSpeed = curve.Evaluate(timeSpeed * Speed);
                    if (RectT != null)
                    {
                        RectT.localEulerAngles = beginrotation + (tagetRotation - beginrotation) * curveSpeed;
                    }
                    else
                    {
                        transform.localEulerAngles = beginrotation + (tagetRotation - beginrotation) * curveSpeed;
                    }
                }
                else
                {
                    isbegin = false;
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
                if (RectT != null)
                {
                    RectT.localEulerAngles = beginrotation + (tagetRotation - beginrotation) * curveSpeed;
                }
                else
                {
                    transform.localEulerAngles = beginrotation + (tagetRotation - beginrotation) * curveSpeed;
                }
                // On reaching the last key's value, the rotation snaps back to the start and time
                // restarts from zero.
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

                if (RectT != null)
                {
                    RectT.localEulerAngles = beginrotation + (tagetRotation - beginrotation) * curveSpeed;
                }
                else
                {
                    transform.localEulerAngles = beginrotation + (tagetRotation - beginrotation) * curveSpeed;
                }

                // Direction flips at each end of the curve, so time runs back down to the first
                // key's value and then up again.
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
        if (RectT != null)
        {
            RectT.localEulerAngles = beginrotation;
        }
        else
        {
            transform.localEulerAngles = beginrotation;
        }
        // Zeroing both fields lets a later Play run once mode again after it has finished.
        curveSpeed = timeSpeed = 0f;
    }
}
