/*
 * Drives Host with scripted input lines and checks the printed output and the scene. Run sends
 * console output to a buffer and reloads the menu before the lines, so each call starts from level
 * 0, and later Host.Frame calls keep acting on the same scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs
{
    static string Run(params string[] lines)
    {
        var printed = new System.IO.StringWriter();
        System.Console.SetOut(printed);
        Host.Load(0);
        foreach (var line in lines)
            Host.Frame(line);
        return printed.ToString();
    }

    static int Count(string name) => GameObject.scene.Count(o => o.name == name);

    [Fact]
    public void MenuStartsLevelOpensStoreAndQuits()
    {
        var printed = Run("click Start Game", "", "");
        Assert.Contains("StretchToFill\nbutton Start Game (315, 288) 220 x 60\nbutton MoreGames (315, 348) 220 x 60\nbutton Exit (315, 408) 220 x 60", printed);
        Assert.Contains("Loading Game... (0, 0) 1280 x 720", printed);
        Assert.EndsWith(":: 0\n", printed);
        Assert.Contains("id=Sample+Studio", Run("click MoreGames"));
        Assert.Contains("quit", Run("click Exit"));
        Assert.StartsWith("quit", Run("close"));
    }

    [Fact]
    public void BulletsDamage()
    {
        Run("click Start Game", "", "hit EnemyBullet Player");
        for (int i = 0; i < 10; i++)
            Host.Frame("hit PlayerBullet enemy");
        Assert.Equal((0, 11, 1, 1, 1), (Count("enemy"), Count("smoke(Clone)"), Count("explosion(Clone)"), Count("shockwave(Clone)"), score.destroyed));
        Assert.Equal(90, GameObject.scene[3].GetComponent<healthScript>().health);
    }

    [Fact]
    public void RammingAndSeekerKillAndShakeCamera()
    {
        Assert.Contains("offerwall", Run("click Start Game", "", "hit enemy Player", "hit seeker enemy", ""));
        Assert.Equal((0, 0, 2, 2), (Count("enemy"), Count("Player"), Count("explosion(Clone)"), score.destroyed));
        // Loading level 1 adds the camera first, so it sits at index 0.
        var camera = GameObject.scene[0].transform;
        Assert.NotEqual(default, camera.position);
        // Each frame lowers shakeAmount by one, and once it reaches zero the random offset range
        // is zero, so the camera returns exactly to its start position, which is the default
        // vector.
        for (int i = 0; i < 25; i++)
            Host.Frame("");
        Assert.Equal(default, camera.position);
    }
}
