/*
 * Checks the ball carousel: three slots at x 0, 20 and 200 sit under a content object with
 * ScrollbarItemCenter, and each holds a ball. In the first frame each ball gets its sprite from
 * the pics bundle and its scale and height from its distance, per the formula in the test's
 * comment. Clicking the far ball's button moves the content so that ball's slot is centred and the
 * sizes follow.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarouselTests
{
    [Fact]
    public void BallsTakeTheirSpriteAndSizeAndAClickCentresTheirSlot()
    {
        string pics = Setup.HallPath + "/U3DGames/7/pics";
        // ball_2.png is written as a copy of ball_0.png before the bundle loads, so a file under
        // that name exists for the third ball.
        File.Copy(pics + "/ball_0.png", pics + "/ball_2.png", true);
        AssetsBundleControl.AssetsDic["pics"] = AssetBundle.LoadFromFile(pics);

        GameObject carousel = new GameObject("carousel");
        new GameObject("tagpoint").transform.SetParent(carousel.transform);
        GameObject content = new GameObject("content");
        content.transform.SetParent(carousel.transform);
        content.AddComponent<ScrollbarItemCenter>();
        BallItemStatus[] balls = new BallItemStatus[3];
        float[] slotX = { 0, 20, 200 };
        for (int i = 0; i < balls.Length; i++)
        {
            GameObject slot = new GameObject(i.ToString());
            slot.transform.SetParent(content.transform);
            slot.transform.localPosition = new Vector3(slotX[i], 0, 0);
            GameObject ball = new GameObject("ball");
            ball.transform.SetParent(slot.transform, false);
            balls[i] = ball.AddComponent<BallItemStatus>();
            balls[i].ballimage = ball.AddComponent<Image>();
            balls[i].buttonItem = ball.AddComponent<Button>();
        }

        PlayerLoop.Step();

        Assert.Equal(new[] { "ball_0", "ball_0", "ball_2" }, System.Array.ConvertAll(balls, b => b.ballimage.sprite.name));
        // Scale 2.6 - 0.05 * distance (not below 0), height 60 - 1.5 * distance.
        Assert.Equal(2.6f, balls[0].RT.localScale.x, 3);
        Assert.Equal(60f, balls[0].RT.localPosition.y, 3);
        // Slot 1 is 20 away: scale 2.6 - 0.05 * 20 = 1.6 and height 60 - 1.5 * 20 = 30.
        Assert.Equal(1.6f, balls[1].RT.localScale.x, 3);
        Assert.Equal(30f, balls[1].RT.localPosition.y, 3);
        // Slot 2 is 200 away: 2.6 - 10 is negative, so the scale stops at 0, while the height 60 -
        // 300 = -240 is not limited.
        Assert.Equal(0f, balls[2].RT.localScale.x);
        Assert.Equal(-240f, balls[2].RT.localPosition.y, 3);

        balls[2].buttonItem.onClick.Invoke();
        PlayerLoop.Step();

        // The content shifts by -200 so slot 2 lands where slot 0 was; now ball 2 is at full size
        // and ball 0, 200 away, shrinks to 0.
        Assert.Equal(-200f, content.transform.localPosition.x, 3);
        Assert.Equal(2.6f, balls[2].RT.localScale.x, 3);
        Assert.Equal(0f, balls[0].RT.localScale.x);
        Object.Destroy(carousel);
    }
}
