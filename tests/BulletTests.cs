/*
 * Tests bullet behaviour in a pond of plain GameObjects. Each test builds bullets and fish under
 * one parent, runs a frame with PlayerLoop.Step, and may drive collisions by sending
 * OnTriggerEnter. It then checks the Lua log, the bullet's pose, its sprite and whether it is
 * still active. The constructor loads the prefab bundle and starts Lua with two handlers, each of
 * which appends one line per call to the log file read back through Setup.Lines. Dispose destroys
 * the pond and every effect spawned under the Bullets panel, so the next test starts empty.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BulletTests : System.IDisposable
{
    private readonly GameObject m_Pond = new GameObject("pond");
    private readonly string m_Log;
    private readonly Sprite[] m_Sprites = { new Sprite(), new Sprite() };

    public BulletTests()
    {
        AssetsBundleControl.AssetsDic["prefabs"] = AssetBundle.LoadFromFile(Setup.HallPath + "/U3DGames/7/prefabs");
        m_Log = Setup.StartLua(
            "function OnFishHit(name, fish) log:write('hit ' .. name .. ' ' .. fish.name .. '\\n') log:flush() end\n"
            + "function OnThroughBulletDestroy(name, fish) log:write('through ' .. name .. '\\n') log:flush() end\n");
        // A fixed frame time makes one step move a bullet a known distance, which the tracking
        // angle below depends on.
        Time.deltaTime = 0.1f;
    }

    public void Dispose()
    {
        Object.Destroy(m_Pond);
        // Hit effects are spawned under this UI panel, not the pond, so destroying the pond alone
        // would leave them behind.
        foreach (Transform effect in GameObject.Find("UIS/Canvas/Panel/Bullets").transform)
            Object.Destroy(effect.gameObject);
    }

    /// <summary>
    /// The name "bullet7" is what the Lua handlers write to the log, and the tag "bullet" is what
    /// the same-tag test gives a friendly target.
    /// </summary>
    private BulletAction Bullet(BulletType type, float x, float yaw)
    {
        GameObject go = new GameObject("bullet7");
        go.tag = "bullet";
        go.transform.SetParent(m_Pond.transform);
        go.transform.localPosition = new Vector3(x, 0, 0);
        go.transform.localEulerAngles = new Vector3(0, yaw, 0);
        BulletAction bullet = go.AddComponent<BulletAction>();
        bullet.bulletType = type;
        bullet.image = go.AddComponent<Image>();
        bullet.bulletSprites = m_Sprites;
        // LuaFuc names the Lua function called on a hit, here the OnFishHit handler defined in the
        // constructor.
        bullet.LuaFuc = "OnFishHit";
        return bullet;
    }

    /// <summary>
    /// The tag parameter lets a test give a target the bullet's own tag; the Collider is what
    /// OnTriggerEnter receives.
    /// </summary>
    private GameObject Fish(string tag, float x, float z)
    {
        GameObject go = new GameObject("fish3");
        go.tag = tag;
        go.transform.SetParent(m_Pond.transform);
        go.transform.localPosition = new Vector3(x, 0, z);
        go.AddComponent<FishAction>();
        go.AddComponent<Collider>();
        return go;
    }

    [Fact]
    public void AHitOnTheTargetGoesToLuaSpawnsTheEffectAndEndsTheBullet()
    {
        BulletAction bullet = Bullet(BulletType.normal, 100, 0);
        GameObject fish = Fish("fish", 100, 50);
        bullet.TargObj = fish;
        // One frame runs before the hit, so the bullet is hit after it has already been updated
        // once.
        PlayerLoop.Step();

        bullet.SendMessage("OnTriggerEnter", fish.GetComponent<Collider>());

        Assert.Equal(new[] { "hit bullet7 fish3" }, Setup.Lines(m_Log));
        GameObject effect = GameObject.Find("UIS/Canvas/Panel/Bullets/TX_bullet(Clone)");
        // The effect is placed at the bullet's x, read after the hit has deactivated it.
        Assert.Equal(bullet.transform.localPosition.x, effect.transform.localPosition.x);
        Assert.False(bullet.gameObject.activeSelf);
        Assert.Null(bullet.TargObj);
    }

    [Fact]
    public void NormalBulletsBounceThroughBulletsReportTheEdgeAndTargetsAreTracked()
    {
        // The normal bullet starts near the edge at yaw 90; after one step it has turned to 270
        // and sits at x 560. The through bullet at 600 stays put and is reported through
        // OnThroughBulletDestroy instead.
        BulletAction normal = Bullet(BulletType.normal, 570, 90);
        BulletAction through = Bullet(BulletType.through, 600, 90);
        BulletAction tracking = Bullet(BulletType.normal, 0, 0);
        // Worked angle: the tracking bullet starts at the origin with yaw 0 and its target sits at
        // (100, 100). After moving 8 forward it is 100 across and 92 ahead, so it must turn to
        // atan2(100, 92), about 47.4 degrees.
        tracking.TargObj = Fish("fish", 100, 100);
        BulletAction chasing = Bullet(BulletType.normal, 0, 0);
        GameObject dead = Fish("fish", 100, 100);
        // A dead target is dropped: the chasing bullet's TargObj is cleared during the step.
        dead.GetComponent<FishAction>().isDie = true;
        chasing.TargObj = dead;

        PlayerLoop.Step();

        Assert.Equal(270f, normal.transform.localEulerAngles.y, 3);
        Assert.Equal(560f, normal.transform.localPosition.x, 3);
        Assert.Equal(600f, through.transform.localPosition.x);
        Assert.Equal(new[] { "through bullet7" }, Setup.Lines(m_Log));
        // It moved 8 forward, then turned toward the fish.
        Assert.Equal(System.Math.Atan2(100, 100 - 8) * 180 / System.Math.PI, tracking.transform.localEulerAngles.y, 3);
        // A bullet with a live target shows the first of the two sprites; the others bullet below
        // ends on the second.
        Assert.Same(m_Sprites[0], tracking.image.sprite);
        Assert.Null(chasing.TargObj);
    }

    [Fact]
    public void HitsOfTheSameTagOrOfOthersReportNothing()
    {
        BulletAction sameTag = Bullet(BulletType.normal, 0, 0);
        GameObject friend = Fish("bullet", 100, 50);
        sameTag.TargObj = friend;
        BulletAction others = Bullet(BulletType.normal, 0, 0);
        // With others set, a hit on a fish writes nothing to the log, but the bullet still
        // deactivates and switches to the second sprite.
        others.others = true;
        GameObject fish = Fish("fish", 100, 50);
        others.TargObj = fish;
        PlayerLoop.Step();

        sameTag.SendMessage("OnTriggerEnter", friend.GetComponent<Collider>());
        others.SendMessage("OnTriggerEnter", fish.GetComponent<Collider>());

        Assert.Empty(Setup.Lines(m_Log));
        // A hit on an object with the bullet's own tag clears the target but leaves the bullet
        // active and unreported.
        Assert.Null(sameTag.TargObj);
        Assert.True(sameTag.gameObject.activeSelf);
        Assert.False(others.gameObject.activeSelf);
        Assert.Same(m_Sprites[1], others.image.sprite);
    }
}
