/*
 * Moves a bullet across a UI plane using the RectTransform's x and z, optionally steers it toward
 * a locked target, and hands hits to Lua. Update bounces normal bullets off the walls, lets
 * through bullets report leaving the area, then clamps, moves forward and follows the target.
 * OnTriggerEnter decides whether a collision counts and, unless others is set, calls the Lua
 * function named in LuaFuc; ToDisable then spawns the hit effect. OnDisable clears the target
 * caches so a reused bullet starts clean.
 */
using UnityEngine;
using DragonBones;
using UnityEngine.UI;
using System;

public class BulletAction : MonoBehaviour {

    public GameObject TargObj;
    /// <summary>
    /// When true, the bullet shows the second sprite and never calls Lua on a hit.
    /// </summary>
    public bool others=false;
    public Image image;
    /// <summary>
    /// Needs at least two entries: index 0 when others is false, index 1 when it is true.
    /// </summary>
    public Sprite[] bulletSprites;
    public BulletType bulletType;
    /// <summary>
    /// Name of the Lua function called with the bullet's name and the hit object.
    /// </summary>
    public string LuaFuc = "OnBulletHitFish";

    FishAction FA;
    RectTransform my;
    RectTransform rectT;
    Vector3 point;
    // Use this for initialization
    void Start () {
        // Update relies on my being set here.
        my = transform.GetComponent<RectTransform>();
    }
	
	// Update is called once per frame
	void Update () {
        if(bulletType == BulletType.normal)
        {
            // Mirrors the heading off a side wall (yaw 30 becomes 330) and off the top or bottom
            // (yaw 30 becomes 150).
            if (my.anchoredPosition3D.x > 568 || my.anchoredPosition3D.x < -568)
            {
                my.transform.localEulerAngles = new Vector3(0, 360-my.transform.localEulerAngles.y, 0);
            }
            if (my.anchoredPosition3D.z > 320 || my.anchoredPosition3D.z < -320)
            {
                my.transform.localEulerAngles = new Vector3(0, 180 - my.transform.localEulerAngles.y, 0);
            }
            if(my.localEulerAngles.x != 0)
            {
                my.transform.localEulerAngles = new Vector3(0, my.transform.localEulerAngles.y, 0);
            }
        }
        else if (bulletType == BulletType.through)
        {
            // A through bullet outside the area tells Lua and skips moving this frame; it is not
            // disabled here.
            if ((my.anchoredPosition3D.x > 568 || my.anchoredPosition3D.x < -568) || (my.anchoredPosition3D.z > 320 || my.anchoredPosition3D.z < -320))
            {
                UnityToLua.CallLua("OnThroughBulletDestroy", my.name,null);
                return;
            }
        }
        // Clamping keeps the bullet on or inside ±568 by ±320, so the wall tests stay false until
        // it moves outward again.
        my.anchoredPosition3D = new Vector3(Mathf.Clamp(my.anchoredPosition3D.x, -568, 568),0,Mathf.Clamp(my.anchoredPosition3D.z, -320, 320));
        // Moves 80 units per second along its local forward.
        my.transform.Translate(Vector3.forward * 80 * Time.deltaTime);
        if (TargObj != null)
        {
            if (FA == null)
            {
                FA = TargObj.GetComponent<FishAction>();
            }
            if (rectT == null) rectT = TargObj.GetComponent<RectTransform>();
            // A dead target, or one outside 1..1135 by 1..639, is dropped, and this frame returns
            // before the sprite update.
            if(FA.isDie || (rectT.anchoredPosition3D.x < 1 || rectT.anchoredPosition3D.x > 1135 || rectT.anchoredPosition3D.z < 1 || rectT.anchoredPosition3D.z > 639))
            {
                TargObj = null;
                rectT = null;
                FA = null;
                return;
            }
            // Turns only in yaw, by looking at the target at the bullet's own height.
            transform.LookAt(new Vector3(TargObj.transform.position.x, transform.position.y, TargObj.transform.position.z));
        }
        if (others)
        {
            image.sprite = bulletSprites[1];
        }
        else
        {
            image.sprite = bulletSprites[0];
        }
    }
    void OnTriggerEnter(Collider hit)
    {
        // Same-tag contacts drop the target but do not stop the bullet.
        if (hit.gameObject.tag == gameObject.tag)
        {
            TargObj = null;
            FA = null;
            return;
        }
        // With a target locked, only touching that target counts; anything else is passed through.
        if (TargObj != null)
        {
            if (hit.gameObject.Equals(TargObj))
            {
                if (!others)
                    UnityToLua.CallLua(LuaFuc, my.name, hit.gameObject);
                TargObj = null;
                FA = null;
                ToDisable();
            }
        }
        else
        {
            try
            {
                if (!others)
                    if (hit.gameObject!= null)
                        UnityToLua.CallLua(LuaFuc, my.name, hit.gameObject);
            }
            catch
            {
                 
            }
            
            TargObj = null;
            FA = null;
            ToDisable();
        }
        
        
    }
    void ToDisable()
    {
        try
        {
            // Spawns the TX_bullet effect at the bullet's position and ignores failures; only
            // normal bullets deactivate, so through bullets keep flying after a hit.
            UnityToLua.CreatResouce("TX_bullet", "UIS/Canvas/Panel/Bullets", my.anchoredPosition3D, Vector3.one, Vector3.zero);
        }
        catch
        {
             
        }
        
        if (bulletType == BulletType.normal)
            gameObject.SetActive(false);
    }
    void OnDisable()
    {
        TargObj = null;
        FA = null;
        rectT = null;
    }
}
