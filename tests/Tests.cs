/*
 * xUnit tests that step the Example scene frame by frame and check its state. xUnit creates a new
 * instance for each test, so each one starts from the constructor's fresh scene.
 */
using UnityEngine;
using Xunit;

public class Tests : Example
{
    [Fact]
    public void DropOff()
    {
        var d = points[0].GetComponent<drop>();
        var rigidbody = car.GetComponent<Rigidbody>();
        Park(points[0]);
        Frames(150);
        Park(null);
        Assert.Equal(0, gsh.parkingImage.fillAmount);
        Park(points[0]);
        Frames(200);
        Assert.False(d.Cam.activeSelf);
        // The drop is expected on the 201st frame of unbroken parking, not before.
        Frames(1);
        Assert.True(d.dropPassenger.activeSelf && rigidbody.isKinematic);
        Assert.False(d.transform.GetChild(0).gameObject.activeSelf);
        Frames(204);
        Assert.False(d.dropPassenger.activeSelf || rigidbody.isKinematic || gsh.levelComplete.activeSelf);
        Assert.True(points[1].activeSelf);
        Park(points[1]);
        Frames(405);
        Assert.True(gsh.levelComplete.activeSelf);
    }

    [Fact]
    public void Countdown()
    {
        // 3931 frames of 1/60 s add about 65.5 s, and 6000 frames of 0.005 s add 30 s more.
        Frames(3931);
        Frames(6000, .005f);
        Assert.Equal("18:24", timer.timerText.text);
    }

    [Fact]
    public void TimeOut()
    {
        timer.time = 0.5f;
        Frames(1);
        Assert.True(gsh.rewardedAd.activeSelf);
        Frames(164);
        Assert.False(gsh.levelFailed.activeSelf);
        Frames(1);
        Assert.True(gsh.levelFailed.activeSelf);
    }

    [Fact]
    public void Crash()
    {
        // One frame runs every Start, so the static gsh and lvl are set before the collision
        // messages.
        Frames(1);
        Hit(new GameObject());
        Assert.False(gsh.levelFailed.activeSelf);
        Hit(car);
        Assert.True(gsh.levelFailed.activeSelf);
    }
}
