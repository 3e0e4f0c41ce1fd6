// The host's part, which the Unity engine plays in the game: builds the prison level from the project's
// own classes, pushes the joystick forward, presses attack when its button shows, and prints what a
// player would see change until the level is complete or failed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

// Every GameObject that Build makes goes into the stub's world list, so each Host.Run below steps
// this level.
var level = PrisonLevel.Build();
// Holds the last printed text per label, so Show prints only when a label's text changes, and
// always on a label's first use.
var seen = new Dictionary<string, string>();
void Show(string what, object now)
{
    // Values are compared as formatted strings: 'hidden' then 'hidden' prints once, while a change
    // to 'shown' prints again with the game time.
    if (seen.TryGetValue(what, out var was) && was == $"{now}") return;
    seen[what] = $"{now}";
    Console.WriteLine($"{Time.time,5:F2}s  {what}: {now}");
}

// The axis stays at 1 for the whole run, since Input.EndStep clears only released keys.
Input.SetAxis("Vertical", 1);
// This is the very list the AudioSource stub appends to on each PlayOneShot, so it grows as the
// loop runs.
var sounds = level.Manager.GetComponent<AudioSource>().played;
for (int heard = 0; !level.Manager.LevelComplete_Panel.activeSelf && !level.Manager.LevelFailed_Panel.activeSelf && Time.time < 30;)
{
    Host.Run(Host.Step);
    Show("objective", level.Manager.ObjectiveText.text);
    Show("guards", level.Manager.GaurdsKilled_t.text);
    Show("attack button", level.Control.AttackButton.activeSelf ? "shown" : "hidden");
    // Prints only the clips added this step, and because Show skips repeats, two 'shoot' clips in
    // a row print once.
    foreach (var clip in sounds.Skip(heard)) Show("sound", clip.name);
    heard = sounds.Count;
    // Presses attack on every step that the button is active.
    if (level.Control.AttackButton.activeSelf) level.Control.Attack(true);
}
// Prints 'none' when the loop ran out at 30 s with neither panel shown.
Show("panel", level.Manager.LevelComplete_Panel.activeSelf ? "level complete" : level.Manager.LevelFailed_Panel.activeSelf ? "level failed" : "none");

/// <summary>The prison level as its scene holds it, laid out along the player's way up the z axis.</summary>
public class PrisonLevel
{
    public LevelEnemiesMgr Manager;
    public ThirdPersonUserControl Control;
    public EnemyAIBasic Guard;
    public GameObject Player, Key, Door, Wall, MainCamera, InternalCam, OuterCam, Dog, Dog1;

    /// <summary>
    /// z is a world position: the parent is set first and the stub stores the offset from it. So
    /// Door, made under DoorFrame at z 4 with z 4, has an offset of 0.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, float z = 0, float radius = 0, bool trigger = false, bool shown = true)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent?.transform);
        g.transform.position = new Vector3(0, 0, z);
        if (radius > 0) { var c = g.AddComponent<SphereCollider>(); c.radius = radius; c.isTrigger = trigger; }
        g.SetActive(shown);
        return g;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    public static PrisonLevel Build()
    {
        var l = new PrisonLevel();
        var root = Make("Prison");
        root.AddComponent<AudioSource>();
        // Sits at the root so that GaurdsText counts the EnemyAIBasic on the Guard below it.
        var m = l.Manager = root.AddComponent<LevelEnemiesMgr>();
        m.ObjectiveText = Make("ObjectiveText", root).AddComponent<Text>();
        m.GaurdsKilled_t = Make("GuardsText", root).AddComponent<Text>();
        m.Controls = Make("Controls", root);
        m.LevelComplete_Panel = Make("LevelComplete", root, shown: false);
        m.LevelFailed_Panel = Make("LevelFailed", root, shown: false);
        (m.PickUp_Clip, m.Door_Clip, m.PlayerDie_Clip, m.Shoot_Clip, m.EnemyDie_Clip) = (Clip("pick up"), Clip("door"), Clip("player die"), Clip("shoot"), Clip("enemy die"));

        l.MainCamera = Make("PlayerCam");
        l.MainCamera.tag = "MainCamera";
        l.MainCamera.AddComponent<Camera>();
        l.MainCamera.AddComponent<UnityStandardAssets.Cameras.ProtectCameraFromWallClip>();
        l.InternalCam = Make("InternalCam", shown: false);
        l.OuterCam = Make("OuterCam", shown: false);

        l.Player = Make("Player", radius: 0.3f);
        l.Player.tag = "Player";
        l.Player.AddComponent<ThirdPersonCharacter>();
        l.Player.AddComponent<Animator>();
        l.Player.AddComponent<Rigidbody>();
        l.Control = l.Player.AddComponent<ThirdPersonUserControl>();
        l.Control.RayCastPosition = Make("RayCastPosition", l.Player, 0.2f);
        // ~0 sets every bit, so Raycast accepts colliders on any layer.
        l.Control.mask_ = ~0;
        // The loop reads this button's activeSelf, which hiding Controls does not change.
        l.Control.AttackButton = Make("AttackButton", m.Controls, shown: false);

        var frame = Make("DoorFrame", root, 4);
        frame.AddComponent<Animation>();
        // Hidden, so it has no contacts until shown; once shown, the player's 0.3 sphere meets it
        // from z 3.2.
        l.Door = Make("Door", frame, 4, 0.5f, shown: false);
        var door = l.Door.AddComponent<KeyManager>();
        (door.msg, door.levelMngr_) = ("Door open! Take the guard down quietly.", m);
        // Solid, not a trigger: the player's 0.3 sphere meets it at 0.6 apart, which is from
        // player z 1.4.
        l.Key = Make("Key", root, 2, 0.3f);
        var key = l.Key.AddComponent<KeyManager>();
        (key.NextDoor, key.msg, key.levelMngr_) = (l.Door, "Key found! Open the door.", m);

        var guard = Make("Guard", root, 7);
        guard.tag = "soldier";
        guard.AddComponent<CapsuleCollider>().radius = 0.3f;
        guard.AddComponent<SWS.splineMove>();
        guard.AddComponent<SWS.MoveAnimator>();
        guard.AddComponent<Animator>();
        var g = l.Guard = guard.AddComponent<EnemyAIBasic>();
        (g.levelMgnr, g.PlayerPoint_, g.Player_Cams, g.InternalCam) = (m, l.Player.transform, l.MainCamera, l.InternalCam);
        g.AnimationSlider = Make("Slider", guard, 7, shown: false);
        g.AnimationSlider.AddComponent<Animation>();
        g.slider_ = g.AnimationSlider.AddComponent<Slider>();
        // Player contacts begin at z 7.2 for this trigger, at z 4.2 for the radius 2.5 trigger
        // below and at z 6.4 for the guard's capsule.
        g.Alert = Make("alert", guard, 8.5f, 1, true);
        g.Alert.AddComponent<AlertArea>();
        Make("AlertInformer", guard, 7, 2.5f, true).AddComponent<alertInformer>();

        // This trigger is entered from player z 8.2, and the next line's solid 0.5 sphere is met
        // from z 9.2. Two colliders on one object are never paired with each other.
        l.Wall = Make("Wall", root, 10, 1.5f, true);
        l.Wall.AddComponent<SphereCollider>();
        l.Dog = Make("Dog", root, 12);
        l.Dog.AddComponent<Animation>();
        l.Dog1 = Make("Dog1", root, 12);
        l.Dog1.AddComponent<Animation>();
        l.Dog1.AddComponent<AudioSource>().clip = Clip("bark");
        var climb = l.Wall.AddComponent<ClimbUp>();
        (climb.anim, climb.PlayerCam, climb.OuterCam, climb.Dog_, climb.Dog1_, climb.lvmngr, climb.Player_) =
            (new RuntimeAnimatorController { name = "Climb" }, l.MainCamera, l.OuterCam, l.Dog, l.Dog1, m, l.Player);
        return l;
    }
}
