using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;
using static PrisonLevel;

public class PrisonTests : WorldTest
{
    static string[] Sounds(PrisonLevel l) => l.Manager.GetComponent<AudioSource>().played.Select(c => c.name).ToArray();

    [Fact]
    public void WalkingUpToAGuardShowsAttackAndAttackingKillsAndCountsHim()
    {
        var l = Build();
        l.Player.transform.position = new Vector3(0, 0, 5.5f);
        Input.SetAxis("Vertical", 1);
        Host.Run(0.5f);
        Assert.True(l.Control.AttackButton.activeSelf);

        Input.SetAxis("Vertical", 0);
        l.Control.Attack(true);
        var guard = l.Guard.GetComponent<Animator>();
        Assert.True(l.Player.GetComponent<Animator>().GetBool("attack"));
        Assert.Equal("Untagged", l.Guard.tag);
        Assert.Equal("Guards Killed: 1/1", l.Manager.GaurdsKilled_t.text);
        Assert.False(l.Guard.Alert.activeSelf || l.Guard.slider_.gameObject.activeSelf || guard.GetBool("shoot"));
        Assert.Null(l.Guard.GetComponent<SWS.splineMove>());
        Assert.Null(l.Guard.GetComponentInChildren<alertInformer>());

        Host.Run(0.7f);
        Assert.False(l.Control.AttackButton.activeSelf);
        Assert.False(guard.GetBool("die"));
        Host.Run(0.2f);
        Assert.True(guard.GetBool("die"));
        Assert.Equal(new[] { "enemy die" }, Sounds(l));
        Assert.NotNull(l.Guard.GetComponent<CapsuleCollider>());
        Host.Run(3f);
        Assert.Null(l.Guard.GetComponent<CapsuleCollider>());
    }

    [Fact]
    public void PlayerInTheGuardsAlertIsShotAndTheLevelFails()
    {
        var l = Build();
        l.Player.transform.position = new Vector3(1, 0, 5);
        Host.Run(0.5f);
        Assert.True(l.Guard.slider_.gameObject.activeSelf && l.Guard.slider_.value > 0);

        l.Player.transform.position = new Vector3(1, 0, 8);
        Host.Run(0.1f);
        Assert.Equal("Untagged", l.Player.tag);
        Assert.False(l.Control.enabled);
        Assert.True(l.Player.GetComponent<Rigidbody>().isKinematic);
        Assert.InRange(l.Guard.transform.eulerAngles.y, 45, 46);
        Assert.Null(l.Guard.GetComponent<SWS.splineMove>());
        Assert.False(l.MainCamera.activeSelf || l.Manager.Controls.activeSelf);
        Assert.True(l.InternalCam.activeSelf && l.Manager.LevelFailed_Panel.activeSelf);
        Assert.False(l.Guard.GetComponent<Animator>().GetBool("shoot"));

        Host.Run(0.2f);
        Assert.True(l.Guard.GetComponent<Animator>().GetBool("shoot"));
        Assert.Empty(Sounds(l));
        Host.Run(0.5f);
        Assert.True(l.Player.GetComponent<Animator>().GetBool("die"));
        Assert.Equal(new[] { "player die", "shoot" }, Sounds(l));
    }

    [Fact]
    public void AFullSliderShootsThePlayer()
    {
        var l = Build();
        l.Player.transform.position = new Vector3(1, 0, 5);
        Host.Run(11f);
        Assert.True(l.Guard.slider_.value > 0.5f && l.Guard.AnimationSlider.GetComponent<Animation>().isPlaying);
        Assert.False(l.Manager.LevelFailed_Panel.activeSelf);
        Host.Run(10f);
        Assert.True(l.Manager.LevelFailed_Panel.activeSelf);
        Assert.Equal("Untagged", l.Player.tag);
    }

    [Fact]
    public void LeavingTheAlertDrainsTheSliderToZeroAndHidesIt()
    {
        var l = Build();
        l.Player.transform.position = new Vector3(1, 0, 5);
        Host.Run(1f);
        l.Player.transform.position = Vector3.zero;
        Host.Run(0.04f);
        Assert.True(l.Guard.slider_.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.False(l.Guard.slider_.gameObject.activeSelf);
        Assert.Equal(0, l.Guard.slider_.value);
        Assert.False(l.Guard.SliderStatus);
    }

    [Fact]
    public void AGuardWhoHasShotCannotBeAttackedOrShootAgain()
    {
        var l = Build();
        Host.Run(0.02f);
        l.Guard.ShootNow();
        l.Guard.ShootNow();
        l.Guard.AttackByPlayer();
        Host.Run(1f);
        Assert.Equal("soldier", l.Guard.tag);
        Assert.Equal("", l.Manager.GaurdsKilled_t.text);
        Assert.Equal(new[] { "player die", "shoot" }, Sounds(l));
    }

    [Fact]
    public void KeysOpenTheDoorAndTheMainDoors()
    {
        var l = Build();
        Input.SetAxis("Vertical", 1);
        Host.Run(1.6f);
        Assert.True(l.Door.activeSelf);
        Assert.Equal("Key found! Open the door.", l.Manager.ObjectiveText.text);
        Assert.Equal(new[] { "pick up" }, Sounds(l));
        Assert.True(l.Key == null);

        Host.Run(2f);
        Assert.True(l.Door.transform.parent.GetComponent<Animation>().isPlaying);
        Assert.Equal("Door open! Take the guard down quietly.", l.Manager.ObjectiveText.text);
        Assert.Equal("Guards Killed: 0/1", l.Manager.GaurdsKilled_t.text);
        Assert.Equal(new[] { "pick up", "door" }, Sounds(l));
        Assert.Equal("DooprOpened", l.Door.name);
        Assert.False(l.Door.activeSelf);

        var keyOut = Make("KeyOut", l.Manager.gameObject, -5, 0.3f).AddComponent<KeyManager>();
        (keyOut.MAinDoor1, keyOut.MainDoor2, keyOut.msg, keyOut.levelMngr_) = (Make("MainDoor1"), Make("MainDoor2"), "Run!", l.Manager);
        var bar = Make("Bar", keyOut.MAinDoor1);
        keyOut.MAinDoor1.AddComponent<Animation>();
        keyOut.MainDoor2.AddComponent<Animation>();
        l.Player.transform.position = new Vector3(0, 0, -5);
        Host.Run(0.02f);
        Assert.True(keyOut.MAinDoor1.GetComponent<Animation>().isPlaying && keyOut.MainDoor2.GetComponent<Animation>().isPlaying);
        Assert.False(bar.activeSelf);
        Assert.Equal("Run!", l.Manager.ObjectiveText.text);
        Assert.Equal(new[] { "pick up", "door", "pick up", "door" }, Sounds(l));
        Assert.True(keyOut == null);
    }

    [Fact]
    public void AKeyWithNoMessageLeavesTheObjectiveAlone()
    {
        var l = Build();
        l.Key.GetComponent<KeyManager>().msg = "";
        l.Manager.ObjectiveText.text = "Find the key";
        l.Player.transform.position = new Vector3(0, 0, 2);
        Host.Run(0.02f);
        Assert.True(l.Door.activeSelf);
        Assert.Equal("Find the key", l.Manager.ObjectiveText.text);
    }

    [Fact]
    public void ClimbingTheWallCompletesTheLevel()
    {
        var l = Build();
        l.Player.transform.position = new Vector3(0, 0, 11.7f);
        Host.Run(0.02f);
        Assert.Equal("Climb wall before Dog's Attack!", l.Manager.ObjectiveText.text);
        Assert.False(l.Manager.LevelComplete_Panel.activeSelf);

        l.Player.transform.position = new Vector3(0, 0, 10.7f);
        Host.Run(0.02f);
        Assert.Null(l.Player.GetComponent<ThirdPersonUserControl>());
        Assert.Null(l.Player.GetComponent<Rigidbody>());
        Assert.Equal("Climb", l.Player.GetComponent<Animator>().runtimeAnimatorController.name);
        Assert.False(l.MainCamera.activeSelf || l.Manager.Controls.activeSelf);
        Assert.True(l.OuterCam.activeSelf && l.Manager.LevelComplete_Panel.activeSelf);
        Assert.True(l.Dog.GetComponent<Animation>().IsPlaying("Fight Idle") && l.Dog1.GetComponent<Animation>().IsPlaying("Attack"));
        Assert.True(l.Dog1.GetComponent<AudioSource>().isPlaying);
    }
}
