/*
 * Tests the FPS level scripts in scenes built with PrisonLevel.Make and advanced with Host.Run,
 * checking active flags, texts, slider values and the loaded scene name. Players are bare 0.3
 * spheres tagged Player. A position set between runs is seen by the next Run's first step, which
 * sends Start first and then checks contacts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static PrisonLevel;

public class FpsTests : WorldTest
{
    static GameObject Player(float z)
    {
        var player = Make("Player", z: z, radius: 0.3f);
        player.tag = "Player";
        return player;
    }

    /// <summary>
    /// The first activity is a shown trigger of radius 1 at z 5 and the last is a hidden one at z
    /// 10; with the player's 0.3, each is entered within 1.3.
    /// </summary>
    static (LevelObjectivesManager, GameObject strip, ActivityEnabler first, ActivityEnabler last) Activities()
    {
        var root = Make("Level");
        var manager = root.AddComponent<LevelObjectivesManager>();
        manager.Controls = Make("Controls", root);
        var strip = Make("Strip", root, shown: false);
        strip.AddComponent<Animation>();
        Make("StripText", strip).AddComponent<Text>();
        var first = Make("Activity1", root, 5, 1, true).AddComponent<ActivityEnabler>();
        // Hidden, so AddComponent sends it no Awake, and it joins contacts only once shown.
        var last = Make("Activity2", root, 10, 1, true, shown: false).AddComponent<ActivityEnabler>();
        last.gameObject.AddComponent<AudioSource>();
        (first.ObjectivStrip, first.text, first.NextObj) = (strip, "Find the money", last.gameObject);
        (last.ObjectivStrip, last.IsLAst, last.Dollar) = (strip, true, Make("Dollar", shown: false));
        return (manager, strip, first, last);
    }

    [Fact]
    public void ActivitiesLeadOneToTheNextAndTheLastShowsTheDollar()
    {
        var (manager, strip, first, last) = Activities();
        (first.IsDoorActivity, first.Door1, first.Door2) = (true, Make("Door1"), Make("Door2"));
        first.Door1.AddComponent<Animation>();
        first.Door2.AddComponent<Animation>();
        var player = Player(0);
        // In this one step Start runs for the live behaviours, and the player at z 0 is 5 from the
        // first trigger, beyond 1.3, so these asserts cover Start alone.
        Host.Run(0.02f);
        Assert.True(first.Door1.GetComponent<Animation>().isPlaying && first.Door2.GetComponent<Animation>().isPlaying);
        Assert.True(strip.activeSelf && strip.GetComponent<Animation>().isPlaying);
        Assert.Equal("Go to Highlighted Point Near Door!", strip.GetComponentInChildren<Text>().text);

        // The player is now inside the first trigger, so the next step brings OnTriggerEnter.
        player.transform.position = new Vector3(0, 0, 5);
        Host.Run(0.02f);
        Assert.True(last.gameObject.activeSelf);
        Assert.False(first.gameObject.activeSelf);
        Assert.Equal("Find the money", strip.GetComponentInChildren<Text>().text);

        player.transform.position = new Vector3(0, 0, 10);
        Host.Run(0.02f);
        Assert.True(last.Dollar.activeSelf && last.GetComponent<AudioSource>().isPlaying);
        // Reaching the last activity is expected to hide the level's controls and switch the
        // activity itself off.
        Assert.False(manager.Controls.activeSelf || last.gameObject.activeSelf);
    }

    [Fact]
    public void AnActivityWithANextAndLastRunsBoth()
    {
        var (manager, _, first, last) = Activities();
        (first.IsLAst, first.Dollar) = (true, last.Dollar);
        // The player starts inside the first trigger, so the one step runs Start and then the
        // entry contact.
        Player(5);
        Host.Run(0.02f);
        Assert.True(last.gameObject.activeSelf && last.Dollar.activeSelf);
        Assert.False(manager.Controls.activeSelf);
    }

    [Fact]
    public void ReachingObjectivePointsShowsTheNextAndTheLastEndsTheLevel()
    {
        var controller = Make("GameController").AddComponent<GameController>();
        controller.NextObjective_Message = Make("NextObjective", shown: false);
        LevelObjectives Point(string name, float z, bool shown)
        {
            var point = Make(name, z: z, radius: 1, trigger: true, shown: shown);
            point.AddComponent<Renderer>();
            var o = point.AddComponent<LevelObjectives>();
            (o.Teleporte_, o.GameController_) = (Make("Teleport"), controller.gameObject);
            return o;
        }
        // Hidden while its components are added, so it gets no Awake then; reaching the first
        // point is expected to show it.
        var last = Point("Point2", 10, false);
        last.isLatTraget = true;
        var first = Point("Point1", 5, true);
        (first.NextTarget, first.Mia_Down, first.Mia_Trans, first.animation_Image) = (last.gameObject, Make("MiaDown"), Make("MiaTrans", shown: false), Make("Image", shown: false));
        first.animation_Image.AddComponent<Animation>();
        var player = Player(5);
        Host.Run(0.02f);
        Assert.True(last.gameObject.activeSelf && first.Mia_Trans.activeSelf && controller.NextObjective_Message.activeSelf);
        Assert.False(first.Mia_Down.activeSelf || first.Teleporte_.activeSelf);
        Assert.False(first.GetComponent<SphereCollider>().enabled || first.GetComponent<Renderer>().enabled);
        Assert.True(first.animation_Image.activeSelf && first.animation_Image.GetComponent<Animation>().isPlaying);
        // 250 steps, by which time the first point and its image are expected to be off.
        Host.Run(5f);
        Assert.False(first.gameObject.activeSelf || first.animation_Image.activeSelf);

        player.transform.position = new Vector3(0, 0, 10);
        // 145 steps, the first of which enters the point; no scene load is expected yet.
        Host.Run(2.9f);
        Assert.False(last.Teleporte_.activeSelf);
        Assert.Null(SceneManager.GetActiveScene().name);
        // Ten more steps, so the load lands roughly 2.9 to 3.1 s after the point was entered; the
        // stub's LoadScene records the name read here.
        Host.Run(0.2f);
        Assert.Equal("LevelEnd", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void KillSetsCountUpToTheirTargetThenOpenTheNextOrCompleteTheLevel()
    {
        var root = Make("Level");
        var manager = root.AddComponent<LevelObjectivesManager>();
        manager.Target_kill_t = Make("Target", root).AddComponent<Text>();
        manager.toatl_Killed_t = Make("Killed", root).AddComponent<Text>();
        var controller = Make("GameController").AddComponent<GameController>();
        controller.LevelComplete_Panel = Make("Complete", shown: false);
        var second = Make("Set2", root, shown: false).AddComponent<EnableSets>();
        var first = Make("Set1", root).AddComponent<EnableSets>();
        (first.Set_Kill_Target, first.All_Set_Target_Kill, first.NextSet) = (2, 3, second.gameObject);
        (second.Set_Kill_Target, second.All_Set_Target_Kill) = (1, 3);
        // Start runs only for the shown Set1; Set2, still hidden, has not started.
        Host.Run(0.02f);
        Assert.Equal("3", manager.Target_kill_t.text);

        first.UpdateInfo();
        // One kill out of a target of two is not enough to open the next set.
        Assert.False(second.gameObject.activeSelf);
        first.UpdateInfo();
        first.UpdateInfo();
        // Three calls on a set whose target is 2 leave the total at 2, so calls beyond a set's
        // target are expected not to count.
        Assert.Equal(2, manager.totalKilled);
        Assert.Equal("2", manager.toatl_Killed_t.text);
        Assert.True(second.gameObject.activeSelf);

        // Set2 is now active, so this step runs its Start before it counts.
        Host.Run(0.02f);
        second.UpdateInfo();
        Assert.Equal("3", manager.toatl_Killed_t.text);
        Assert.True(controller.LevelComplete_Panel.activeSelf);
    }

    static FPS_Player_Health Health(GameObject on)
    {
        var health = on.AddComponent<FPS_Player_Health>();
        health.fps_ = on.AddComponent<FPSPlayer>();
        health.fps_.hitPoints = 100;
        health.Hslider = Make("HealthBar").AddComponent<Slider>();
        health.PickUpBtn_ = Make("PickUp", shown: false);
        return health;
    }

    [Fact]
    public void HealthBarFollowsHitPointsAndAFailIsReported()
    {
        var player = Make("FPSPlayer");
        var controller = player.AddComponent<GameController>();
        controller.LevelFailed_Panel = Make("Failed", shown: false);
        var health = Health(player);
        Host.Run(0.02f);
        // The stub's Slider clamps to maxValue, which is 1 by default, so a value of 100 holds
        // only once maxValue is 100 too.
        Assert.Equal(100, health.Hslider.maxValue);
        Assert.Equal(100, health.Hslider.value);

        health.fps_.hitPoints = 40;
        // The test lowers hitPoints itself, and the bar is then expected at 40, which is 100 less
        // the 60.
        health.DecreaseHealth(60);
        Assert.Equal(40, health.Hslider.value);
        health.PickUpBtn(true);
        Assert.True(health.PickUpBtn_.activeSelf);
        health.PickUpBtn(false);
        Assert.False(health.PickUpBtn_.activeSelf);
        health.SendFailInfo();
        Assert.True(controller.LevelFailed_Panel.activeSelf);
    }

    [Fact]
    public void AFailWithNoGameControllerOnThePlayerIsNotReported()
    {
        // The GameController is on a different object from the player, and the fail is expected to
        // stay unreported.
        var controller = Make("GameController").AddComponent<GameController>();
        controller.LevelFailed_Panel = Make("Failed", shown: false);
        var health = Health(Make("FPSPlayer"));
        Host.Run(0.02f);
        health.SendFailInfo();
        Assert.False(controller.LevelFailed_Panel.activeSelf);
    }
}
