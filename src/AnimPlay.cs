/*
 * Restarts every assigned particle system, legacy animation and audio source each time the object
 * is enabled, so re-activating an effect object replays it from the start; empty slots in the
 * three arrays are skipped.
 */
using UnityEngine;

[AddComponentMenu("FENVEVEX/公用函数/动画特效激活播放 AnimPlay")]
public class AnimPlay : MonoBehaviour {
    //可以放粒子数组
    public ParticleSystem[] particals;
    //可以放动画数组
    public Animation[] animations;
    //可以放音效数组
    public AudioSource[] audios;
	
	void OnEnable()
	{
        for (int i = 0; i < particals.Length; i++)
        {
            if (particals[i] != null)
            {
                // Play(true) also starts the particle systems on child objects.
                particals[i].Play(true);
            }
        }
        for (int i = 0; i < animations.Length; i++)
        {
            if (animations[i] != null)
            {
                animations[i].Play();
            }
        }
        for (int i = 0; i < audios.Length; i++)
        {
            if (audios[i] != null)
            {
                audios[i].Play();
            }
        }
	}
	
}
