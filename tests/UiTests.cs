using System.Linq;
using StartApp;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;
using static PrisonLevel;

public class UiTests : WorldTest
{
    [Fact]
    public void TutorialRunsItsStepsInOrder()
    {
        var canvas = Make("Canvas");
        for (int i = 0; i < 4; i++) Make("Child" + i, canvas);
        var line = canvas.transform.GetChild(1).gameObject;
        line.AddComponent<Typer2>().UIText = line.AddComponent<Text>();
        var sound = line.AddComponent<AudioSource>();
        sound.Play();
        canvas.SetActive(false);
        var joystick = Make("Joystick");
        for (int i = 0; i < 3; i++) Make("Part" + i, joystick);
        var t = Make("Tutorial").AddComponent<Toturial_Manager>();
        (t.Level_Objctive_canves, t.TouchScreen_arrow, t.Joystick_, t.Attack_Fist_, t.Attack_Web_, t.Run_, t.Fly_, t.Fly_Web_) =
            (canvas, Make("Arrow"), joystick, Make("Fist"), Make("Web"), Make("Run"), Make("Fly"), Make("FlyWeb"));
        GameObject[] steps = { t.TouchScreen_arrow, joystick, t.Attack_Fist_, t.Attack_Web_, t.Run_, t.Fly_, t.Fly_Web_ };
        Host.Run(0.02f);
        Assert.True(canvas.activeSelf && canvas.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(canvas.transform.GetChild(2).gameObject.activeSelf || steps.Any(s => s.activeSelf));
        Host.Run(0.1f);
        Assert.Equal("->I", line.GetComponent<Text>().text);
        Assert.True(sound.isPlaying);
        Host.Run(3f);
        Assert.Equal("->Its Time For Tutorial!!! \n->Let's Learn How To Play!!!", line.GetComponent<Text>().text);
        Assert.False(sound.isPlaying);

        t.Toturial_Click_Start();
        Assert.False(canvas.activeSelf);
        Assert.True(t.TouchScreen_arrow.activeSelf);
        t.touch_Bool = true;
        Host.Run(0.9f);
        Assert.True(t.TouchScreen_arrow.activeSelf);
        Host.Run(0.2f);
        Assert.False(t.TouchScreen_arrow.activeSelf || t.touch_Bool);
        Assert.True(joystick.activeSelf);
        t.Joystick__Bool = true;
        Host.Run(1.1f);
        Assert.False(joystick.transform.GetChild(2).gameObject.activeSelf);
        Assert.True(t.Attack_Fist_.activeSelf);
        t.Attcack_Fist();
        Host.Run(2.1f);
        Assert.True(t.Attack_Web_.activeSelf && !t.Attack_Fist_.activeSelf);
        t.Attack_Web();
        Host.Run(2.1f);
        Assert.True(t.Fly_.activeSelf && !t.Attack_Web_.activeSelf);
        t.Fly_Move_Web();
        Host.Run(2.1f);
        Assert.True(t.Fly_Web_.activeSelf && !t.Fly_.activeSelf);
        t.End_Totorial();
        Host.Run(3.9f);
        Assert.False(canvas.activeSelf);
        Host.Run(0.2f);
        Assert.True(canvas.activeSelf && canvas.transform.GetChild(2).gameObject.activeSelf);
        Assert.False(t.Fly_Web_.activeSelf || canvas.transform.GetChild(3).gameObject.activeSelf);
        Host.Run(3f);
        Assert.Equal("->Tutorial Is Complete!!! \n->Its time To Play The Game!!! ", line.GetComponent<Text>().text);
        t.Toturial_Click();
        Assert.Equal("Prison", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TyperTypesItsTextAndStopsTheSoundOnlyOnceItIsAllOut()
    {
        var line = Make("Line");
        var text = line.AddComponent<Text>();
        text.text = "Hello";
        var sound = line.AddComponent<AudioSource>();
        sound.Play();
        var typer = line.AddComponent<Typer2>();
        typer.UIText = text;
        Host.Run(0.1f);
        Assert.Equal("Hel", text.text);
        Assert.True(sound.isPlaying);
        Host.Run(0.1f);
        Assert.Equal("Hello", text.text);
        Assert.True(sound.isPlaying);
        Host.Run(0.04f);
        Assert.False(sound.isPlaying);

        text.text = "Hi";
        typer.type_();
        Assert.Equal("H", text.text);
        Host.Run(0.04f);
        Assert.Equal("Hi", text.text);

        text.text = "Hello";
        typer.type_();
        Host.Run(0.04f);
        text.text = "Hi";
        typer.type_();
        Host.Run(0.2f);
        Assert.Equal("Hi", text.text);
    }

    [Fact]
    public void JoystickMovesThePlayerAlongTheCameraOrTheWorld()
    {
        GameObject Player()
        {
            var player = Make("Player");
            player.AddComponent<Animator>();
            player.AddComponent<ThirdPersonCharacter>();
            player.AddComponent<ThirdPersonUserControl>().RayCastPosition = Make("Ray", player);
            return player;
        }
        var camera = Make("Camera", shown: false);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.eulerAngles = new Vector3(30, 90, 0);
        var worldWise = Player();
        Host.Run(0.02f);
        camera.SetActive(true);
        var cameraWise = Player();
        Host.Run(0.02f);

        Input.SetAxis("Vertical", 1);
        Host.Run(1f);
        Assert.Equal(1, worldWise.transform.position.z, 3);
        Assert.Equal(1, cameraWise.transform.position.x, 3);
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 1);
        Input.SetKey(KeyCode.LeftShift, true);
        Input.SetKey(KeyCode.C, true);
        Host.Run(1f);
        Assert.Equal(0.5f, worldWise.transform.position.x, 3);
        Assert.Equal(-0.5f, cameraWise.transform.position.z, 3);
        Assert.True(worldWise.GetComponent<Animator>().GetBool("Crouch"));
    }

    static CarSelectionScript Selection()
    {
        var camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        var s = Make("Selection").AddComponent<CarSelectionScript>();
        s.clickSound = new AudioClip { name = "click" };
        s.CarSelectionCamra = new[] { Make("Pistol"), Make("Rifle", shown: false), Make("Sniper", shown: false) };
        s.GunImages = new[] { Make("PistolImage"), Make("RifleImage", shown: false), Make("SniperImage", shown: false) };
        (s.Loading_image, s.guns) = (Make("Loading", shown: false), Make("Guns"));
        Host.Run(0.02f);
        return s;
    }

    static int[] Shown(GameObject[] all) => Enumerable.Range(0, all.Length).Where(i => all[i].activeSelf).ToArray();
    static int Clicks => Camera.main.GetComponent<AudioSource>().played.Count;

    [Fact]
    public void GunSelectionSwitchesGunsAndStartsTheChosenMode()
    {
        var s = Selection();
        s.Next_SwitchCar();
        Assert.Equal(new[] { 1 }, Shown(s.CarSelectionCamra));
        Assert.Equal(new[] { 1 }, Shown(s.GunImages));
        s.Next_SwitchCar();
        s.Previous_SwitchCar();
        Assert.Equal(new[] { 1 }, Shown(s.CarSelectionCamra));
        Assert.Equal(new[] { 1 }, Shown(s.GunImages));
        Assert.Equal(3, Clicks);

        s.Play_Btn_Selection();
        Assert.Equal("Rifle", PlayerPrefs.GetString("SelectedCArs"));
        Assert.True(s.Loading_image.activeSelf);
        Assert.False(s.guns.activeSelf);
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        s.Goes_Free_Mode();
        Assert.Equal("FreeMode", SceneManager.GetActiveScene().name);
        s.Goes_Career_Mode();
        Assert.Equal("SceneChooseScreen", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GunSelectionWrapsPastTheLastAndStopsAtTheFirst()
    {
        var s = Selection();
        s.Previous_SwitchCar();
        Assert.Equal(0, Clicks);
        for (int i = 0; i < 3; i++) s.Next_SwitchCar();
        Assert.Equal(new[] { 0 }, Shown(s.CarSelectionCamra));
        Assert.Equal(new[] { 0 }, Shown(s.GunImages));
        s.Previous_SwitchCar();
        Assert.Equal(new[] { 0 }, Shown(s.CarSelectionCamra));
        Assert.Equal(3, Clicks);
    }

    [Fact]
    public void IntroShowsItsSkipButtonsAndSkippingShowsTheLevel()
    {
        var communication = Make("Communication").AddComponent<Communication>();
        communication.SkipBtn = Make("CommSkip", shown: false);
        var skip = Make("Skip").AddComponent<Skip>();
        (skip.SkipBtn, skip.ActiveObjects) = (Make("SkipBtn", shown: false), new[] { Make("Hud", shown: false) });
        var talk = Make("Talk");
        var end = Make("End", talk).AddComponent<EndComm>();
        end.ActiveObjects = new[] { Make("Player", shown: false) };
        Host.Run(0.02f);
        Assert.True(end.ActiveObjects[0].activeSelf);
        Assert.False(talk.activeSelf);
        Host.Run(1.9f);
        Assert.False(skip.SkipBtn.activeSelf);
        Host.Run(0.2f);
        Assert.True(skip.SkipBtn.activeSelf);
        skip.Skips();
        Assert.True(skip.ActiveObjects[0].activeSelf);
        Assert.False(skip.gameObject.activeSelf);
        Host.Run(3.8f);
        Assert.False(communication.SkipBtn.activeSelf);
        Host.Run(0.2f);
        Assert.True(communication.SkipBtn.activeSelf);
        communication.LoadLEvel();
        Assert.Equal("Prison", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ASkippedIntroNeverShowsItsSkipButton()
    {
        var skip = Make("Skip").AddComponent<Skip>();
        (skip.SkipBtn, skip.ActiveObjects) = (Make("SkipBtn", shown: false), new GameObject[0]);
        Host.Run(1f);
        skip.Skips();
        Host.Run(2f);
        Assert.False(skip.SkipBtn.activeSelf);
    }

    [Fact]
    public void AdsLoadOnStartAndShowInTurn()
    {
        StartAppWrapper.showAd();
        Make("Ads").AddComponent<StartAppManager>();
        Host.Run(0.02f);
        Assert.True(StartAppWrapper.adLoaded);
        int shown = StartAppWrapper.adsShown;
        StartAppManager.ShowStartApp_Interstitial();
        Assert.Equal(shown + 1, StartAppWrapper.adsShown);
        Assert.True(StartAppWrapper.adLoaded);
        StartAppManager.ShowStartApp_Banner();
        Assert.Equal("AUTOMATIC BOTTOM", StartAppWrapper.banner);

        StartAppWrapper.showAd();
        Make("Back").AddComponent<StartAppBackPlugin>();
        Host.Run(0.02f);
        Assert.True(StartAppWrapper.adLoaded);
    }

    [Fact]
    public void PropsPlayTheirAnimationsAndSounds()
    {
        var body = Make("Body");
        body.AddComponent<Animation>();
        var npc = Make("Npc").AddComponent<AnimController>();
        npc.body = body;
        var dead = Make("Dead").AddComponent<Animator>();
        dead.gameObject.AddComponent<Animationpart2>();
        var walker = Make("Walker").AddComponent<Animator>();
        Time.timeScale = 0;
        walker.gameObject.AddComponent<AnimatorMovrment>();
        Assert.Equal(1, walker.GetFloat("Speed"));
        Assert.Equal(1, Time.timeScale);
        var singer = Make("Singer").AddComponent<Animator>();
        singer.gameObject.AddComponent<AudioSource>();
        singer.gameObject.AddComponent<scri2>();
        Host.Run(0.02f);
        Assert.True(dead.GetBool("die") && singer.GetBool("ç") && singer.GetComponent<AudioSource>().isPlaying);
        npc.IdleAnim();
        Assert.True(body.GetComponent<Animation>().IsPlaying("idle"));
        npc.WalkAnim();
        Assert.True(body.GetComponent<Animation>().IsPlaying("walk"));
    }

    [Fact]
    public void TextureScrollsWithTime()
    {
        var water = Make("Water");
        var own = water.AddComponent<Renderer>().material;
        water.AddComponent<scrollUv>();
        var shared = new Material();
        var river = Make("River").AddComponent<scrollUv>();
        (river.mat, river.uvAnimationRate, river.textureName) = (shared, new Vector2(0, 2), "_Detail");
        Host.Run(0.5f);
        Assert.Equal(0.5f, own.GetTextureOffset("_MainTex").x, 3);
        Assert.Equal(1f, shared.GetTextureOffset("_Detail").y, 3);
    }

    [Fact]
    public void GameSpeedIsResetOnStart()
    {
        Time.timeScale = 0;
        Make("Time").AddComponent<TimeDotTime>();
        Host.Run(0.02f);
        Assert.Equal(1, Time.timeScale);
    }
}
