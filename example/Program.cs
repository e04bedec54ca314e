// The start: plays the engine's part for the game's scripts. It builds the scene, runs frames, and calls
// the triggers and animation events where Unity's physics and clips would; then prints what the scripts did.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Replaced when the scene is loaded again for the next day. Show, Face, ShowEffect and
    /// PlayHatBlow all read whichever scene is current.
    /// </summary>
    private static GameScene scene;

    public static void Main()
    {
        Console.WriteLine("Loading the scene; CutsceneDirector.Awake prints the saved progress:");
        // Constructing the scene only adds components. The behaviours wake (Awake, Main, Start) in
        // the frame that follows, which is where the saved progress gets printed.
        scene = new GameScene();
        PlayerLoop.Frame(0.25f);
        Show("scene loaded");

        // The player's collider is its CharacterController. It is handed to each pickup as the
        // other collider, in the place where physics would report the touch.
        Collider player = GameScene.Touching(scene.player);
        scene.coinPickup.OnTriggerEnter(player);
        Show("the Player touched the coin");
        ShowEffect(scene.coinEffect);
        scene.coinPickup.OnTriggerEnter(player);
        Show("the Player touched the coin again");
        scene.healthPickup.OnTriggerEnter(player);
        Show("the Player touched the health item");
        ShowEffect(scene.healEffect);

        Console.WriteLine("Blinking, frame by frame:");
        // Time.time is 0.25 after the load frame, so these ten frames print 0.5 through 2.75
        // seconds, each with the texture then on the body.
        for (int i = 0; i < 10; i++)
        {
            PlayerLoop.Frame(0.25f);
            Console.WriteLine("  " + Time.time + " s: " + Face());
        }

        scene.director.OnTriggerStay(GameScene.Touching(scene.girl));
        Show("the Player touched the girl; RT01 camera playing " + scene.cameras[0].animation.isPlaying);
        scene.rt01.BeginScene();
        Show("RT01 BeginScene; girl's voice " + scene.girl.audio.isPlaying + ", player at " + scene.player.transform.position + ", idle layer " + scene.player.animation["idle"].layer);
        scene.rt01.StopPlayerBlink();
        // A frame after each event lets Update and any waiting coroutines run, so the next Show
        // sees their effect.
        PlayerLoop.Frame(0.25f);
        Show("RT01 StopPlayerBlink");
        scene.rt01.PlayPlayerGesture();
        PlayerLoop.Frame(0.25f);
        Show("RT01 PlayPlayerGesture");
        scene.rt01.RTcancel();
        PlayerLoop.Frame(0.25f);
        Show("RT01 RTcancel");

        scene.director.RT02start();
        scene.rt02.BeginScene();
        Show("RT02start, BeginScene; girl's voice " + scene.girl.audio.isPlaying + ", girl at " + scene.girl.transform.position);
        scene.rt02.LookUpGirl();
        Show("RT02 LookUpGirl; tears " + scene.rt02.namidaEffect.emit + ", miageru speed " + scene.girl.animation["miageru"].speed);
        scene.rt02.PlayFearSound();
        scene.rt02.PlayFearAnimation();
        scene.rt02.PlaySobbingSound();
        scene.rt02.PlayWindSound();
        Show("RT02 sounds and fear; cutscene audio " + scene.rt02.audio.isPlaying);
        // The number is the cameras index of this cutscene's cameraB: 1 is RT02Camera, and the
        // RT03 and RT04 calls below pass 2 and 3.
        PlayHatBlow(scene.rt02.PlayHatBlow, 1);
        scene.rt02.RTcancel();
        Show("RT02 RTcancel; tears " + scene.rt02.namidaEffect.emit + ", hat animation " + scene.bousi.animation.isPlaying);

        scene.director.RT03start();
        scene.rt03.BeginScene();
        scene.rt03.PlayFearSound();
        scene.rt03.PlayWindSound();
        Show("RT03start, BeginScene, sounds; girl at " + scene.girl.transform.position);
        PlayHatBlow(scene.rt03.PlayHatBlow, 2);
        scene.rt03.RTcancel();
        Show("RT03 RTcancel");

        scene.director.RT04start();
        scene.rt04.BeginScene();
        scene.rt04.PlayFearSound();
        scene.rt04.PlayWindSound();
        Show("RT04start, BeginScene, sounds");
        PlayHatBlow(scene.rt04.PlayHatBlow, 3);
        scene.rt04.RTcancel();
        Show("RT04 RTcancel");

        scene.director.RT05start();
        scene.rt05.BeginScene();
        Show("RT05start, BeginScene; car at " + scene.car.transform.position + ", car rotation w " + scene.car.transform.rotation.w);
        ShowEffect(scene.hatEffect);
        scene.rt05.PlayHatCatchAnimation();
        scene.rt05.PlayRustleSound();
        Show("RT05 PlayHatCatchAnimation, PlayRustleSound; bousiCachi layer " + scene.player.animation["bousiCachi"].layer + ", " + scene.player.animation["bousiCachi"].wrapMode);
        scene.rt05.ShowHatLoss();
        PlayerLoop.Frame(0.25f);
        Show("RT05 ShowHatLoss");
        Console.WriteLine("The day ends (Scene_kirikae.TodayEnd).");
        Scene_kirikae.TodayEnd = true;
        // Kept to check afterwards. Object's == counts a destroyed object as null, so hat == null
        // tells whether RTcancel destroyed it.
        GameObject hat = scene.bousi;
        scene.rt05.RTcancel();
        PlayerLoop.Frame(0.25f);
        Show("RT05 RTcancel; girl's voice " + scene.girl.audio.isPlaying + ", her hat destroyed " + (hat == null) + ", the boy's hat shown " + scene.boybousi.renderer.enabled);

        Console.WriteLine("The next day: the scene is loaded again; CutsceneDirector.Awake prints the saved progress:");
        // Statics such as CutsceneDirector.JoutaiNumber, the stored PlayerPrefs and the controller
        // and attack flags are not rebuilt with the scene, so the new scene starts from what the
        // first day left. TodayEnd is cleared by hand first.
        Scene_kirikae.TodayEnd = false;
        scene = new GameScene();
        PlayerLoop.Frame(0.25f);
        Show("scene loaded; the boy's hat shown " + scene.boybousi.renderer.enabled);
        scene.director.OnTriggerStay(GameScene.Touching(scene.girl));
        Show("the Player touched the girl; RT06 camera playing " + scene.cameras[5].animation.isPlaying);
        scene.director.OnTriggerStay(GameScene.Touching(scene.busStop));
        Show("the Player touched the bus stop; bus playing " + scene.busModel.animation.isPlaying);
        // 120 frames of 0.25 s advance Time.time by 30 s.
        for (int i = 0; i < 120; i++)
            PlayerLoop.Frame(0.25f);
        Show("half a minute later, the coin untouched");
    }

    /// <summary>
    /// Runs one hat-blow event, then ten frames of 0.05 s (0.5 s of Time.time in all). It prints
    /// the camera's position after the fourth frame and after the tenth, against where the camera
    /// stood before.
    /// </summary>
    private static void PlayHatBlow(Action playHatBlow, int number)
    {
        Vector3 cameraAt = scene.cameras[number].transform.position;
        playHatBlow();
        for (int i = 0; i < 4; i++)
            PlayerLoop.Frame(0.05f);
        Console.WriteLine("  PlayHatBlow: camera moved to " + scene.cameras[number].transform.position + " from " + cameraAt);
        ShowEffect(scene.hatEffect);
        for (int i = 0; i < 6; i++)
            PlayerLoop.Frame(0.05f);
        Console.WriteLine("  after the shake the camera is at " + scene.cameras[number].transform.position);
    }

    // The effect's clone, found by its tag once the prefab's own is taken off; it is then gone, as its
    // particles would end.
    private static void ShowEffect(GameObject prefab)
    {
        // FindWithTag returns the first match in creation order, and the prefab was made before
        // any clone, so the prefab's tag is taken off first. The clone keeps the tag because
        // Instantiate copies it.
        string tag = prefab.tag;
        prefab.tag = "Untagged";
        GameObject effect = GameObject.FindWithTag(tag);
        Console.WriteLine(effect == null ? "  no effect appeared" : "  " + effect.name + " appeared at " + effect.transform.position);
        if (effect != null)
            UnityEngine.Object.Destroy(effect);
        prefab.tag = tag;
    }

    private static string Face()
    {
        Texture face = scene.body.renderer.material.mainTexture;
        return face == null ? "none" : face.name;
    }

    private static void Show(string step)
    {
        // Starts from the main camera, and each enabled cutscene camera then overrides it, so the
        // last enabled one in array order wins. For example, with RT01Camera and RT06Camera both
        // enabled it reports RT06Camera.
        string camera = scene.mainCamera.camera.enabled ? "MainCameraA" : "none";
        foreach (GameObject rtCamera in scene.cameras)
        {
            if (rtCamera.camera.enabled)
                camera = rtCamera.name;
        }
        Widget_Inventory inventory = scene.inventory;
        int coins, hearts;
        // TryGetValue leaves 0 for an item never added. The lookup must use the scene's own item
        // instances, because the keys compare by reference.
        inventory.itemCounts.TryGetValue(scene.coinItem, out coins);
        inventory.itemCounts.TryGetValue(scene.heartItem, out hearts);
        Console.WriteLine(step + ":");
        Console.WriteLine("  inventory coin " + coins + ", heart " + hearts + "; health " + scene.controller.health + "; coin in scene " + (scene.coin != null) + "; face " + Face());
        // GetInt gives 0 when the key was never saved.
        Console.WriteLine("  progress " + CutsceneDirector.JoutaiNumber + " (saved " + PlayerPrefs.GetInt("「指標」") + "); camera " + camera + "; control " + (ThirdPersonController.isControllable ? "free" : "locked") + ", busy " + Widget_AttackController.busy + ", attackNow " + Widget_AttackController.attackNow + "; level " + Application.loadedLevel);
    }
}
