// The scene as the engine would load it: GameObjects with the game's scripts attached and their fields
// set. The art is blank: textures, clips and effects are empty placeholders. It holds no game logic.
using UnityEngine;

/// <summary>
/// Builds, in one constructor, every object the example drives: the player carrying its controller,
/// inventory, face swapper and cutscene director, the girl and bus stop as colliders, six numbered
/// camera and null pairs, five cutscene behaviours each on its own object, and two pickups. Field
/// initializers run first, so each named GameObject exists before the constructor body adds
/// components and wires references. Much is shared: the main camera, player, jitensha and bousi go
/// to several cutscenes, one hat emitter serves rt02 to rt05, and rt03 to rt05 reuse rt02's clips.
/// A second GameScene makes a fresh set with the same names and tags.
/// </summary>
public class GameScene
{
    /// <summary>
    /// Make enters each object in the engine's scene list as it is created, so the creation order
    /// here is the order in which FindWithTag searches.
    /// </summary>
    public readonly GameObject player = GameScene.Make("Player", "Player");
    public readonly GameObject body = GameScene.Make("body", "Untagged");
    public readonly GameObject girl = GameScene.Make("girl", "girl");
    public readonly GameObject busStop = GameScene.Make("busNull", "busNull");
    public readonly GameObject mainCamera = GameScene.Make("MainCameraA", "MainCamera");
    /// <summary>
    /// Index i holds the pair numbered i + 1, so cameras[0] is RT01Camera and cameras[5] is
    /// RT06Camera. Both arrays hold nulls until the constructor's loop fills them.
    /// </summary>
    public readonly GameObject[] cameras = new GameObject[6];
    public readonly GameObject[] nulls = new GameObject[6];
    public readonly GameObject jitensha = GameScene.Make("jitensha", "Untagged");
    public readonly GameObject bousi = GameScene.Make("bousi", "Untagged");
    public readonly GameObject boybousi = GameScene.Make("Boybousi", "Untagged");
    public readonly GameObject atamanohana = GameScene.Make("atamanohana", "Untagged");
    public readonly GameObject car = GameScene.Make("car", "Untagged");
    public readonly GameObject busModel = GameScene.Make("busModel", "Untagged");
    /// <summary>
    /// Each effect carries a tag that no other object here uses. Program.ShowEffect relies on this
    /// to find the effect's clone once it has taken the tag off this object.
    /// </summary>
    public readonly GameObject hatEffect = GameScene.Make("BousiEffect", "BousiEffect");
    public readonly GameObject coinEffect = GameScene.Make("CoinEffect", "CoinEffect");
    public readonly GameObject healEffect = GameScene.Make("HealEffect", "HealEffect");
    public readonly GameObject coin = GameScene.Make("coin", "Untagged");
    public readonly GameObject healthItem = GameScene.Make("healthItem", "Untagged");
    /// <summary>
    /// Inventory counts are keyed by these exact instances, since InventoryItem keeps reference
    /// equality. A second InventoryItem named coin would be counted separately.
    /// </summary>
    public readonly InventoryItem coinItem = new InventoryItem {name = "coin"};
    public readonly InventoryItem heartItem = new InventoryItem {name = "heart"};
    public readonly TextureSwapper face;
    public readonly Widget_Inventory inventory;
    public readonly ThirdPersonController controller;
    public readonly CutsceneDirector director;
    public readonly Cutscene01 rt01;
    public readonly Cutscene02 rt02;
    public readonly Cutscene03 rt03;
    public readonly Cutscene04 rt04;
    public readonly Cutscene05 rt05;
    public readonly PickupCoin coinPickup;
    public readonly PickupItems healthPickup;

    public GameScene()
    {
        // CharacterController derives from Collider, so Touching(player) returns it.
        this.player.AddComponent<CharacterController>();
        this.player.AddComponent<Animation>();
        // Program.Face reads the face texture from this renderer's material. The face.bodyMesh
        // assignment below points the swapper at this object.
        this.body.AddComponent<Renderer>();
        this.face = this.player.AddComponent<TextureSwapper>();
        this.face.bodyMesh = this.body;
        // Each texture is named after its field, so the printed face name tells which one is on
        // the material.
        this.face.objectTexture1 = new Texture {name = "objectTexture1"};
        this.face.objectTexture2 = new Texture {name = "objectTexture2"};
        this.face.objectTexture3 = new Texture {name = "objectTexture3"};
        this.face.objectTexture4 = new Texture {name = "objectTexture4"};
        this.face.objectTexture5 = new Texture {name = "objectTexture5"};
        this.face.objectTexture6 = new Texture {name = "objectTexture6"};
        this.inventory = this.player.AddComponent<Widget_Inventory>();
        this.controller = this.player.AddComponent<ThirdPersonController>();
        // Touching(girl) returns this collider, which Program passes to director.OnTriggerStay.
        // The bus stop's collider below is used the same way.
        this.girl.AddComponent<Collider>();
        this.girl.AddComponent<AudioSource>();
        this.girl.AddComponent<Animation>();
        this.busStop.AddComponent<Collider>();
        this.mainCamera.AddComponent<Camera>();
        // Names are built as "RT0" + (i + 1): i = 0 gives RT01Camera and RT01Null, and i = 5 gives
        // RT06Camera and RT06Null. Each camera also gets an Animation, which Program reads to see
        // whether a cutscene camera is playing.
        for (int i = 0; i < 6; i++)
        {
            this.cameras[i] = GameScene.Make("RT0" + (i + 1) + "Camera", "Untagged");
            this.cameras[i].AddComponent<Camera>();
            this.cameras[i].AddComponent<Animation>();
            this.nulls[i] = GameScene.Make("RT0" + (i + 1) + "Null", "Untagged");
            this.nulls[i].AddComponent<Animation>();
        }
        this.jitensha.AddComponent<Renderer>();
        this.bousi.AddComponent<Animation>();
        // Both renderers start hidden. Program prints boybousi.renderer.enabled after RT05 ends
        // and again after the reload, to see whether it has been shown.
        this.boybousi.AddComponent<Renderer>().enabled = false;
        this.atamanohana.AddComponent<Renderer>().enabled = false;
        this.busModel.AddComponent<Animation>();
        // Kept in a local because the same emitter goes to rt02 through rt05 as BousiEffect. The
        // coin and heal emitters need no variable, since the pickups take their GameObjects.
        ParticleEmitter hatParticles = this.hatEffect.AddComponent<ParticleEmitter>();
        this.coinEffect.AddComponent<ParticleEmitter>();
        this.healEffect.AddComponent<ParticleEmitter>();

        // The director sits on the player and gets every RT0n pair, with RT0n taking cameras[n -
        // 1] and nulls[n - 1]. It is the only one given the RT06 pair.
        this.director = this.player.AddComponent<CutsceneDirector>();
        this.director.Boybousi = this.boybousi;
        this.director.car = this.car;
        this.director.atamanohana = this.atamanohana;
        this.director.busModel = this.busModel;
        this.director.MainCameraA = this.mainCamera;
        this.director.RT01Camera = this.cameras[0];
        this.director.RT01Null = this.nulls[0];
        this.director.RT02Camera = this.cameras[1];
        this.director.RT02Null = this.nulls[1];
        this.director.RT03Camera = this.cameras[2];
        this.director.RT03Null = this.nulls[2];
        this.director.RT04Camera = this.cameras[3];
        this.director.RT04Null = this.nulls[3];
        this.director.RT05Camera = this.cameras[4];
        this.director.RT05Null = this.nulls[4];
        this.director.RT06Camera = this.cameras[5];
        this.director.RT06Null = this.nulls[5];

        // Cutscene n takes the shared main camera as cameraA and cameras[n - 1] as cameraB, the
        // same camera the director holds for RT0n.
        this.rt01 = GameScene.Cutscene<Cutscene01>(1);
        this.rt01.cameraA = this.mainCamera;
        this.rt01.cameraB = this.cameras[0];
        this.rt01.player = this.player;
        this.rt01.girl = this.girl;
        this.rt01.jitensha = this.jitensha;

        this.rt02 = GameScene.Cutscene<Cutscene02>(2);
        this.rt02.cameraA = this.mainCamera;
        this.rt02.cameraB = this.cameras[1];
        this.rt02.player = this.player;
        this.rt02.girl = this.girl;
        this.rt02.bousi = this.bousi;
        this.rt02.jitensha = this.jitensha;
        // The tears emitter lives on a new object that no field keeps, so it is reachable only
        // through rt02.namidaEffect.
        this.rt02.namidaEffect = GameScene.Make("namida", "Untagged").AddComponent<ParticleEmitter>();
        this.rt02.BousiEffect = hatParticles;
        // These clips are created once. The rt03 to rt05 setups below take these same instances
        // from rt02 rather than making new ones.
        this.rt02.nakikuzureSound = new AudioClip {name = "nakikuzure"};
        this.rt02.GasaSound = new AudioClip {name = "gasa"};
        this.rt02.KyoufuuSound = new AudioClip {name = "kyoufuu"};
        this.rt02.kazeSound = new AudioClip {name = "kaze"};

        this.rt03 = GameScene.Cutscene<Cutscene03>(3);
        this.rt03.cameraA = this.mainCamera;
        this.rt03.cameraB = this.cameras[2];
        this.rt03.player = this.player;
        this.rt03.girl = this.girl;
        this.rt03.jitensha = this.jitensha;
        this.rt03.bousi = this.bousi;
        this.rt03.BousiEffect = hatParticles;
        this.rt03.GasaSound = this.rt02.GasaSound;
        this.rt03.KyoufuuSound = this.rt02.KyoufuuSound;
        this.rt03.kazeSound = this.rt02.kazeSound;

        this.rt04 = GameScene.Cutscene<Cutscene04>(4);
        this.rt04.cameraA = this.mainCamera;
        this.rt04.cameraB = this.cameras[3];
        this.rt04.player = this.player;
        this.rt04.jitensha = this.jitensha;
        this.rt04.bousi = this.bousi;
        this.rt04.BousiEffect = hatParticles;
        this.rt04.GasaSound = this.rt02.GasaSound;
        this.rt04.KyoufuuSound = this.rt02.KyoufuuSound;
        this.rt04.kazeSound = this.rt02.kazeSound;

        this.rt05 = GameScene.Cutscene<Cutscene05>(5);
        this.rt05.cameraA = this.mainCamera;
        this.rt05.cameraB = this.cameras[4];
        this.rt05.player = this.player;
        this.rt05.girl = this.girl;
        this.rt05.jitensha = this.jitensha;
        this.rt05.bousi = this.bousi;
        this.rt05.Car = this.car;
        this.rt05.Boybousi = this.boybousi;
        this.rt05.BousiEffect = hatParticles;
        this.rt05.GasaSound = this.rt02.GasaSound;
        this.rt05.KyoufuuSound = this.rt02.KyoufuuSound;

        this.coin.AddComponent<Rigidbody>();
        this.coinPickup = this.coin.AddComponent<PickupCoin>();
        this.coinPickup.itemType = this.coinItem;
        this.coinPickup.Effect = this.coinEffect;
        this.healthItem.AddComponent<Rigidbody>();
        this.healthPickup = this.healthItem.AddComponent<PickupItems>();
        this.healthPickup.itemType = this.heartItem;
        this.healthPickup.Effect = this.healEffect;
        this.bousi.transform.position = new Vector3(140, 39.6f, 282.6f);
        this.coin.transform.position = new Vector3(10, 0, 5);
        this.healthItem.transform.position = new Vector3(12, 0, 5);
    }

    // What stands where the scene's physics would report a touch.
    public static Collider Touching(GameObject gameObject)
    {
        // GetComponent returns the first component that is a Collider, so for the player this is
        // the CharacterController. An object with no collider gives null.
        return (Collider) gameObject.GetComponent(typeof(Collider));
    }

    /// <summary>
    /// Every object in this class is built here, so each one has its tag set as it is created.
    /// </summary>
    public static GameObject Make(string name, string tag)
    {
        return new GameObject(name) {tag = tag};
    }

    /// <summary>
    /// Puts each cutscene on its own object named Cutscene0 plus the number (3 gives Cutscene03),
    /// adding an Animation and an AudioSource before the behaviour. The rt02.audio read in Program
    /// is the AudioSource added here.
    /// </summary>
    private static T Cutscene<T>(int number) where T : MonoBehaviour, new()
    {
        GameObject scene = GameScene.Make("Cutscene0" + number, "Untagged");
        scene.AddComponent<Animation>();
        scene.AddComponent<AudioSource>();
        return scene.AddComponent<T>();
    }
}
