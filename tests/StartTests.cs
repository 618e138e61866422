/*
 * Runs the example game from its title scene and feeds command lines to Program.Play to check
 * where Continue leads, the title's ad banner, and how arrow and touch input move the hero and the
 * camera.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Counts Hero-tagged objects, so after each scene load the tests can require exactly one.
    /// </summary>
    static int Heroes()
    {
        return Engine.Objects.FindAll(o => o.tag == "Hero").Count;
    }

    [Fact]
    public void ContinueGoesToTownWithoutASaveAndToTheSavedSceneAfterOne()
    {
        Rig.Game();
        // Kept so the second Rig.Game reopens the title over the same saved PlayerPrefs.
        string prefs = PlayerPrefs.FilePath;
        Rig.Play("click Continue");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Heroes());

        Rig.Play("right 50", "up 45");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Heroes());
        Rig.Play("click Red", "click Save");

        Rig.Game(prefs);
        Assert.Equal(0, Application.loadedLevel);
        Rig.Play("click Continue");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Heroes());
        Rig.NoErrors();
    }

    [Fact]
    public void TheTitleLoadsOneBottomBanner()
    {
        Rig.Game();
        // Assert.Single also fails if a second banner was loaded.
        BannerView banner = Assert.Single(BannerView.Loaded);
        Assert.Equal(AdPosition.Bottom, banner.Position);
        Assert.Equal(GameObject.Find("Ads").GetComponent<Ads>().ID, banner.AdUnitId);
    }

    [Fact]
    public void ArrowsWalkOneWayAFrameUpFirstWithTheCameraAndNotWhileCanWalkIsZero()
    {
        Rig.Game();
        Rig.Play("click Continue", "wait 10");
        GameObject hero = Rig.Hero();
        Rig.Play("right 10");
        Assert.Equal(1f, hero.transform.position.x, 3);

        Engine.Touches.Add(new Vector2(-6, -3));
        Engine.Touches.Add(new Vector2(-5, -4));
        // With both touches held for ten frames, x stays at 1 while y reaches 0.9 and Direction
        // reads 0, so only one axis moves a frame and up comes first.
        Engine.Step(10);
        Assert.Equal(1f, hero.transform.position.x, 3);
        Assert.Equal(0.9f, hero.transform.position.y, 3);
        Assert.Equal(0, hero.GetComponent<Animator>().GetInteger("Direction"));
        Engine.Touches.Clear();
        Engine.Step(2);
        Vector3 cam = Camera.main.transform.position;
        Assert.Equal(new Vector2(hero.transform.position.x, hero.transform.position.y), new Vector2(cam.x, cam.y));
        Assert.Equal(4, hero.GetComponent<Animator>().GetInteger("Direction"));

        // After e is held for one frame CanWalk is 0, so ten frames of down leave y at 1.
        Rig.Play("e 1", "down 10");
        Assert.Equal(0, hero.GetComponent<Character>().CanWalk);
        Assert.Equal(1f, hero.transform.position.y, 3);
        Rig.NoErrors();
    }
}
