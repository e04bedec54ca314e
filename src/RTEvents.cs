/// <summary>
/// Drives a chain of story cutscenes keyed to a progress number saved in PlayerPrefs.
/// CutsceneDirector loads that number in Awake and uses it in Start to show or hide props that
/// depend on progress. It sets the number to 2 when RT01 starts and to 3 through 6 in RT02start
/// through RT05start, saving each time; RT06 plays at 6 without changing it. Each CutsceneNN
/// component swaps cameraA for cameraB, locks player movement and attacks through static flags on
/// ThirdPersonController and Widget_AttackController, and plays its animations. Its RTcancel undoes
/// those steps, clears CutsceneDirector.IsCutscenePlaying, and loads level 2 when
/// Scene_kirikae.TodayEnd is set.
/// </summary>
[System.Serializable]
public class CutsceneDirector : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set true by the director whenever it starts a cutscene, and set false again by each
    /// cutscene's RTcancel. Being static, it is shared by every instance.
    /// </summary>
    [System.NonSerialized]
    public static bool IsCutscenePlaying;
    /// <summary>
    /// Saved progress: 0 or 1 before the first scene, 2 once RT01 starts, and 3 to 6 after
    /// RT02start to RT05start. Values of 7 or more are only read, in Start.
    /// </summary>
    [System.NonSerialized]
    public static int JoutaiNumber;
    public UnityEngine.GameObject Boybousi;
    public UnityEngine.GameObject car;
    public UnityEngine.GameObject atamanohana;
    public UnityEngine.GameObject busModel;
    /// <summary>
    /// Main enables MainCameraA and disables all six RTnnCamera objects, so only the main camera
    /// renders afterwards.
    /// </summary>
    public UnityEngine.GameObject MainCameraA;
    public UnityEngine.GameObject RT01Camera;
    public UnityEngine.GameObject RT01Null;
    public UnityEngine.GameObject RT02Camera;
    public UnityEngine.GameObject RT02Null;
    public UnityEngine.GameObject RT03Camera;
    public UnityEngine.GameObject RT03Null;
    public UnityEngine.GameObject RT04Camera;
    public UnityEngine.GameObject RT04Null;
    public UnityEngine.GameObject RT05Camera;
    public UnityEngine.GameObject RT05Null;
    public UnityEngine.GameObject RT06Camera;
    public UnityEngine.GameObject RT06Null;
    public ThirdPersonController playerController;
    public UnityEngine.CharacterController controller;
    /// <summary>
    /// Static defaults for the first use of the class; Awake then overwrites JoutaiNumber from
    /// saved data.
    /// </summary>
    static CutsceneDirector()
    {
        IsCutscenePlaying = false;
        JoutaiNumber = 0;
    }

    public virtual void Awake()
    {
        // GetInt returns 0 for a key that has never been saved, so a new game starts at or below
        // the threshold of 1 that starts RT01.
        CutsceneDirector.JoutaiNumber = UnityEngine.PlayerPrefs.GetInt("「指標」");
        UnityEngine.MonoBehaviour.print(CutsceneDirector.JoutaiNumber);
    }

    public virtual void Start()
    {
        // Values 0 to 5 leave the props as placed in the scene; only 6 or more changes renderer
        // visibility.
        if (CutsceneDirector.JoutaiNumber <= 2)
            return;
        if (CutsceneDirector.JoutaiNumber == 3)
            return;
        if (CutsceneDirector.JoutaiNumber == 4)
            return;
        if (CutsceneDirector.JoutaiNumber == 5)
            return;
        if (CutsceneDirector.JoutaiNumber == 6)
        {
            this.Boybousi.renderer.enabled = true;
        }
        else
        {
            // At 7 or more the atamanohana renderer is shown and the Boybousi renderer is hidden,
            // the reverse of the case for 6.
            if (CutsceneDirector.JoutaiNumber >= 7)
            {
                this.atamanohana.renderer.enabled = true;
                this.Boybousi.renderer.enabled = false;
            }
        }
    }

    /// <summary>
    /// OnTriggerStay fires on every physics step while a collider overlaps, so each branch below
    /// must tolerate being reached repeatedly.
    /// </summary>
    public virtual void OnTriggerStay(UnityEngine.Collider collider)
    {
        if (collider.gameObject.tag == "girl")
        {
            // RT01 starts only once: the number moves to 2 right away, so later steps while the
            // girl stays inside skip this branch.
            if (CutsceneDirector.JoutaiNumber <= 1)
            {
                CutsceneDirector.JoutaiNumber = 2;
                // Saved at once, so reloading the scene after RT01 has started does not start it
                // again.
                UnityEngine.PlayerPrefs.SetInt("「指標」", CutsceneDirector.JoutaiNumber);
                CutsceneDirector.IsCutscenePlaying = true;
                this.RT01Camera.animation.Play();
                this.RT01Null.animation.Play();
            }
            else
            {
                // The number is left at 6 here, so this branch is taken again on any later step in
                // which the girl is inside at 6.
                if (CutsceneDirector.JoutaiNumber == 6)
                {
                    CutsceneDirector.IsCutscenePlaying = true;
                    this.RT06Camera.animation.Play();
                    this.RT06Null.animation.Play();
                }
            }
        }
        // This check is separate from the girl check: any busNull-tagged collider inside the
        // trigger plays the bus animation.
        if (collider.gameObject.tag == "busNull")
            this.busModel.animation.Play();
    }

    /// <summary>
    /// Each RTnnstart sets a fixed number (3, 4, 5, 6) instead of adding one, so calling one again
    /// or out of order leaves exactly its own value.
    /// </summary>
    public virtual void RT02start()
    {
        CutsceneDirector.IsCutscenePlaying = true;
        CutsceneDirector.JoutaiNumber = 3;
        UnityEngine.PlayerPrefs.SetInt("「指標」", CutsceneDirector.JoutaiNumber);
        this.RT02Camera.animation.Play();
        this.RT02Null.animation.Play();
    }

    public virtual void RT03start()
    {
        CutsceneDirector.IsCutscenePlaying = true;
        CutsceneDirector.JoutaiNumber = 4;
        UnityEngine.PlayerPrefs.SetInt("「指標」", CutsceneDirector.JoutaiNumber);
        this.RT03Camera.animation.Play();
        this.RT03Null.animation.Play();
    }

    public virtual void RT04start()
    {
        CutsceneDirector.IsCutscenePlaying = true;
        CutsceneDirector.JoutaiNumber = 5;
        UnityEngine.PlayerPrefs.SetInt("「指標」", CutsceneDirector.JoutaiNumber);
        this.RT04Camera.animation.Play();
        this.RT04Null.animation.Play();
    }

    public virtual void RT05start()
    {
        CutsceneDirector.IsCutscenePlaying = true;
        CutsceneDirector.JoutaiNumber = 6;
        UnityEngine.PlayerPrefs.SetInt("「指標」", CutsceneDirector.JoutaiNumber);
        this.RT05Camera.animation.Play();
        this.RT05Null.animation.Play();
    }

    /// <summary>
    /// Resets the view to the gameplay camera and caches components from this same object.
    /// </summary>
    public virtual void Main()
    {
        this.MainCameraA.camera.enabled = true;
        this.RT01Camera.camera.enabled = false;
        this.RT02Camera.camera.enabled = false;
        this.RT03Camera.camera.enabled = false;
        this.RT04Camera.camera.enabled = false;
        this.RT05Camera.camera.enabled = false;
        this.RT06Camera.camera.enabled = false;
        // GetComponent returns null when this object lacks the component; these fields are only
        // stored here.
        this.playerController = (ThirdPersonController) this.GetComponent(typeof(ThirdPersonController));
        this.controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
    }
}
/// <summary>
/// Cutscene that puts the player at a fixed spot turned 25 degrees about the vertical axis and
/// freezes input. The other methods send the player face and blink messages, and RTcancel restores
/// control.
/// </summary>
[System.Serializable]
public class Cutscene01 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject cameraA;
    public UnityEngine.GameObject cameraB;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject girl;
    public UnityEngine.GameObject jitensha;
    public ThirdPersonController playerController;
    public UnityEngine.CharacterController controller;
    public virtual void BeginScene()
    {
        // cameraA is the camera RTcancel switches back to; the two flags are flipped together so
        // only one camera renders.
        this.cameraA.camera.enabled = false;
        this.cameraB.camera.enabled = true;
        // jitensha is optional: when it is unassigned, both this hide and the matching show in
        // RTcancel are skipped.
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = false;
        }
        this.girl.audio.Play();
        this.girl.animation.CrossFade("idle", 0);
        this.player.transform.position = new UnityEngine.Vector3(137.32f, 38.146f, 276.028f);
        this.player.transform.rotation = UnityEngine.Quaternion.AngleAxis(25, UnityEngine.Vector3.up);
        // In legacy Animation, higher layers take precedence, so idle on layer 10 overrides clips
        // on lower layers until RTcancel puts it back on layer 0.
        this.player.animation["idle"].layer = 10;
        this.player.animation["idle"].wrapMode = UnityEngine.WrapMode.Loop;
        // A fade length of 0 switches to idle at once.
        this.player.animation.CrossFade("idle", 0);
        // busy and attackNow block attacks, and isControllable blocks movement. RTcancel clears
        // busy and restores isControllable, but attackNow stays false.
        Widget_AttackController.busy = true;
        Widget_AttackController.attackNow = false;
        ThirdPersonController.isControllable = false;
        // Plays the default clip on cameraB and on this object.
        this.cameraB.animation.Play();
        this.animation.Play();
    }

    public virtual void StopPlayerBlink()
    {
        // RTcancel sends fudanme and then MepachiStart to undo these two messages.
        this.player.SendMessage("MepachiStop");
        this.player.SendMessage("metoji");
    }

    public virtual void PlayPlayerGesture()
    {
        this.player.SendMessage("maueme");
    }

    public virtual void RTcancel()
    {
        this.player.SendMessage("fudanme");
        this.player.SendMessage("MepachiStart");
        // LoadLevel does not end this method, so the restore steps below still run.
        if (Scene_kirikae.TodayEnd)
            UnityEngine.Application.LoadLevel(2);
        this.cameraA.camera.enabled = true;
        this.cameraB.camera.enabled = false;
        // Clears the flag that CutsceneDirector set when it started the scene.
        CutsceneDirector.IsCutscenePlaying = false;
        this.player.animation["idle"].layer = 0;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = true;
        }
        Widget_AttackController.busy = false;
        ThirdPersonController.isControllable = true;
    }

    public virtual void Main()
    {
        this.playerController = (ThirdPersonController) this.GetComponent(typeof(ThirdPersonController));
        this.controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
    }
}
/// <summary>
/// Cutscene with the girl. BeginScene places both characters, silences her and locks control. The
/// helper methods change her animations, move the player, play one-shot clips, and shake cameraB
/// when the hat effect spawns. RTcancel restarts her audio and idle, turns namidaEffect back on,
/// plays a clip on bousi and returns control.
/// </summary>
[System.Serializable]
public class Cutscene02 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject cameraA;
    public UnityEngine.GameObject cameraB;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject girl;
    public UnityEngine.GameObject bousi;
    public UnityEngine.GameObject jitensha;
    public UnityEngine.ParticleEmitter namidaEffect;
    public UnityEngine.ParticleEmitter BousiEffect;
    public UnityEngine.AudioClip nakikuzureSound;
    public UnityEngine.AudioClip GasaSound;
    public UnityEngine.AudioClip KyoufuuSound;
    public UnityEngine.AudioClip kazeSound;
    public ThirdPersonController playerController;
    public UnityEngine.CharacterController controller;
    public virtual void BeginScene()
    {
        this.cameraA.camera.enabled = false;
        this.cameraB.camera.enabled = true;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = false;
        }
        this.player.transform.position = new UnityEngine.Vector3(137.32f, 38.146f, 276.028f);
        this.player.transform.rotation = UnityEngine.Quaternion.AngleAxis(25, UnityEngine.Vector3.up);
        this.girl.transform.position = new UnityEngine.Vector3(139.9791f, 38.02269f, 282.6219f);
        this.girl.transform.rotation = UnityEngine.Quaternion.AngleAxis(-41.80957f, UnityEngine.Vector3.up);
        // Stopped here and restarted in RTcancel.
        this.girl.audio.Stop();
        this.player.animation["idle"].layer = 10;
        this.player.animation["idle"].wrapMode = UnityEngine.WrapMode.Loop;
        this.player.animation.CrossFade("idle", 0);
        Widget_AttackController.busy = true;
        Widget_AttackController.attackNow = false;
        ThirdPersonController.isControllable = false;
        this.cameraB.animation.Play();
        this.animation.Play();
    }

    public virtual void PauseScene()
    {
    }

    public virtual void LookUpGirl()
    {
        // namidaEffect stops emitting here and starts again in RTcancel.
        this.namidaEffect.emit = false;
        // A speed of 0.3 plays miageru at 30% of its normal rate, so a 1-second clip lasts about
        // 3.3 seconds.
        this.girl.animation["miageru"].speed = 0.3f;
        this.girl.animation.CrossFade("miageru", 0);
        // The player is moved a second time, away from the BeginScene spot, and turned to -23.7
        // degrees.
        this.player.transform.position = new UnityEngine.Vector3(137.994f, 38.01535f, 283.8152f);
        this.player.transform.rotation = UnityEngine.Quaternion.AngleAxis(-23.70856f, UnityEngine.Vector3.up);
    }

    public virtual void PlayFearSound()
    {
        // Each sound helper skips PlayOneShot when its clip is unassigned, and plays through this
        // object's AudioSource rather than the girl's.
        if (null != this.KyoufuuSound)
            this.audio.PlayOneShot(this.KyoufuuSound);
    }

    public virtual void PlayFearAnimation()
    {
        // Unlike the zero-length fades elsewhere, this blends over 0.2 seconds.
        this.girl.animation.CrossFade("kyoufuu", 0.2f);
    }

    public virtual void PlaySobbingSound()
    {
        if (null != this.nakikuzureSound)
            this.audio.PlayOneShot(this.nakikuzureSound);
    }

    public virtual void PlayWindSound()
    {
        if (null != this.kazeSound)
            this.audio.PlayOneShot(this.kazeSound);
    }

    public virtual void PlayHatBlow()
    {
        this.shakeCamera();
        // The effect is cloned at the hat's current position and rotation; the clone is neither
        // kept nor destroyed here.
        UnityEngine.Object.Instantiate(this.BousiEffect, this.bousi.transform.position, this.bousi.transform.rotation);
        if (null != this.GasaSound)
            this.audio.PlayOneShot(this.GasaSound);
    }

    public virtual void RTcancel()
    {
        this.girl.audio.Play();
        this.girl.animation.CrossFade("idle", 0);
        this.namidaEffect.emit = true;
        // Plays a named clip on bousi; Cutscene03 and Cutscene04 play the clips numbered 2 and 3.
        this.bousi.animation.Play("RT01 bousi_Animation 1");
        if (Scene_kirikae.TodayEnd)
            UnityEngine.Application.LoadLevel(2);
        this.cameraA.camera.enabled = true;
        this.cameraB.camera.enabled = false;
        CutsceneDirector.IsCutscenePlaying = false;
        this.player.animation["idle"].layer = 0;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = true;
        }
        Widget_AttackController.busy = false;
        ThirdPersonController.isControllable = true;
    }

    public virtual void shakeCamera()
    {
        // Shakes cameraB by up to 0.2 on x and 0.3 on y, starting after 0.1 seconds and lasting
        // 0.3 seconds.
        iTween.ShakePosition(this.cameraB, iTween.Hash("x", 0.2f, "y", 0.3f, "delay", 0.1f, "time", 0.3f));
    }

    public virtual void Main()
    {
        this.playerController = (ThirdPersonController) this.GetComponent(typeof(ThirdPersonController));
        this.controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
    }
}
/// <summary>
/// Follows the same pattern as Cutscene02, but places the girl at a different spot and leaves the
/// player where it is. Its PlayHatBlow only shakes the camera and plays the clip, and its RTcancel
/// plays the bousi clip numbered 2 without touching the girl.
/// </summary>
[System.Serializable]
public class Cutscene03 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject cameraA;
    public UnityEngine.GameObject cameraB;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject girl;
    public UnityEngine.GameObject jitensha;
    public UnityEngine.GameObject bousi;
    public UnityEngine.ParticleEmitter BousiEffect;
    public UnityEngine.AudioClip GasaSound;
    public UnityEngine.AudioClip KyoufuuSound;
    public UnityEngine.AudioClip kazeSound;
    public ThirdPersonController playerController;
    public UnityEngine.CharacterController controller;
    public virtual void BeginScene()
    {
        this.cameraA.camera.enabled = false;
        this.cameraB.camera.enabled = true;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = false;
        }
        // Only the girl is placed here; the player keeps its position from gameplay.
        this.girl.transform.position = new UnityEngine.Vector3(11.87f, 24.5712f, 363.4305f);
        this.girl.transform.rotation = UnityEngine.Quaternion.AngleAxis(-67.39563f, UnityEngine.Vector3.up);
        this.player.animation["idle"].layer = 10;
        this.player.animation["idle"].wrapMode = UnityEngine.WrapMode.Loop;
        this.player.animation.CrossFade("idle", 0);
        Widget_AttackController.busy = true;
        Widget_AttackController.attackNow = false;
        ThirdPersonController.isControllable = false;
        this.cameraB.animation.Play();
        this.animation.Play();
    }

    public virtual void PlayFearSound()
    {
        if (null != this.KyoufuuSound)
            this.audio.PlayOneShot(this.KyoufuuSound);
    }

    public virtual void PlayWindSound()
    {
        if (null != this.kazeSound)
            this.audio.PlayOneShot(this.kazeSound);
    }

    /// <summary>
    /// No effect is spawned here, unlike PlayHatBlow in Cutscene02 and Cutscene04.
    /// </summary>
    public virtual void PlayHatBlow()
    {
        this.shakeCamera();
        if (null != this.GasaSound)
            this.audio.PlayOneShot(this.GasaSound);
    }

    public virtual void RTcancel()
    {
        // Played before the possible level load, as in the other scenes.
        this.bousi.animation.Play("RT01 bousi_Animation 2");
        if (Scene_kirikae.TodayEnd)
            UnityEngine.Application.LoadLevel(2);
        this.cameraA.camera.enabled = true;
        this.cameraB.camera.enabled = false;
        CutsceneDirector.IsCutscenePlaying = false;
        this.player.animation["idle"].layer = 0;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = true;
        }
        Widget_AttackController.busy = false;
        ThirdPersonController.isControllable = true;
    }

    public virtual void shakeCamera()
    {
        iTween.ShakePosition(this.cameraB, iTween.Hash("x", 0.2f, "y", 0.3f, "delay", 0.1f, "time", 0.3f));
    }

    public virtual void Main()
    {
        this.playerController = (ThirdPersonController) this.GetComponent(typeof(ThirdPersonController));
        this.controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
    }
}
/// <summary>
/// Cutscene with no girl field. BeginScene places no one and only swaps cameras, sets idle and
/// locks control. PlayHatBlow spawns the effect as in Cutscene02, and RTcancel plays the bousi clip
/// numbered 3.
/// </summary>
[System.Serializable]
public class Cutscene04 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject cameraA;
    public UnityEngine.GameObject cameraB;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject jitensha;
    public UnityEngine.GameObject bousi;
    public UnityEngine.ParticleEmitter BousiEffect;
    public UnityEngine.AudioClip GasaSound;
    public UnityEngine.AudioClip KyoufuuSound;
    public UnityEngine.AudioClip kazeSound;
    public ThirdPersonController playerController;
    public UnityEngine.CharacterController controller;
    /// <summary>
    /// Unlike Cutscene01 to 03, no transform is set, so the scene starts from wherever the player
    /// stands.
    /// </summary>
    public virtual void BeginScene()
    {
        this.cameraA.camera.enabled = false;
        this.cameraB.camera.enabled = true;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = false;
        }
        this.player.animation["idle"].layer = 10;
        this.player.animation["idle"].wrapMode = UnityEngine.WrapMode.Loop;
        this.player.animation.CrossFade("idle", 0);
        Widget_AttackController.busy = true;
        Widget_AttackController.attackNow = false;
        ThirdPersonController.isControllable = false;
        this.cameraB.animation.Play();
        this.animation.Play();
    }

    public virtual void PlayFearSound()
    {
        if (null != this.KyoufuuSound)
            this.audio.PlayOneShot(this.KyoufuuSound);
    }

    public virtual void PlayWindSound()
    {
        if (null != this.kazeSound)
            this.audio.PlayOneShot(this.kazeSound);
    }

    public virtual void PlayHatBlow()
    {
        this.shakeCamera();
        UnityEngine.Object.Instantiate(this.BousiEffect, this.bousi.transform.position, this.bousi.transform.rotation);
        if (null != this.GasaSound)
            this.audio.PlayOneShot(this.GasaSound);
    }

    public virtual void RTcancel()
    {
        this.bousi.animation.Play("RT01 bousi_Animation 3");
        if (Scene_kirikae.TodayEnd)
            UnityEngine.Application.LoadLevel(2);
        this.cameraA.camera.enabled = true;
        this.cameraB.camera.enabled = false;
        CutsceneDirector.IsCutscenePlaying = false;
        this.player.animation["idle"].layer = 0;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = true;
        }
        Widget_AttackController.busy = false;
        ThirdPersonController.isControllable = true;
    }

    public virtual void shakeCamera()
    {
        iTween.ShakePosition(this.cameraB, iTween.Hash("x", 0.2f, "y", 0.3f, "delay", 0.1f, "time", 0.3f));
    }

    public virtual void Main()
    {
        this.playerController = (ThirdPersonController) this.GetComponent(typeof(ThirdPersonController));
        this.controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
    }
}
/// <summary>
/// Cutscene that places the player, girl and Car, spawns the hat effect at once, then plays a
/// catching clip on the player. RTcancel destroys bousi, shows the Boybousi renderer, and drops the
/// catching clip below idle.
/// </summary>
[System.Serializable]
public class Cutscene05 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject cameraA;
    public UnityEngine.GameObject cameraB;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject girl;
    public UnityEngine.GameObject jitensha;
    public UnityEngine.GameObject bousi;
    public UnityEngine.GameObject Car;
    public UnityEngine.GameObject Boybousi;
    public UnityEngine.ParticleEmitter BousiEffect;
    public UnityEngine.AudioClip GasaSound;
    public UnityEngine.AudioClip KyoufuuSound;
    public ThirdPersonController playerController;
    public UnityEngine.CharacterController controller;
    /// <summary>
    /// This BeginScene leaves the idle layer alone; PlayHatCatchAnimation raises bousiCachi to
    /// layer 10 instead.
    /// </summary>
    public virtual void BeginScene()
    {
        this.player.transform.position = new UnityEngine.Vector3(-33.23818f, 4.01f, -26.45421f);
        this.player.transform.rotation = UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.up);
        this.girl.transform.position = new UnityEngine.Vector3(3.333732f, 24.5712f, 398.4305f);
        this.girl.transform.rotation = UnityEngine.Quaternion.AngleAxis(-67.39563f, UnityEngine.Vector3.up);
        this.Car.transform.position = new UnityEngine.Vector3(12.34629f, 24.52841f, 395.2779f);
        // Unity applies Euler angles z first, then x, then y, so the Car is tipped -90 degrees
        // about x before its -14.78 degree turn about y.
        this.Car.transform.rotation = UnityEngine.Quaternion.Euler(-90, -14.7821f, 0);
        // The first of two hat effects; ShowHatLoss spawns another one at bousi's position at that
        // later moment.
        UnityEngine.Object.Instantiate(this.BousiEffect, this.bousi.transform.position, this.bousi.transform.rotation);
        this.cameraA.camera.enabled = false;
        this.cameraB.camera.enabled = true;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = false;
        }
        Widget_AttackController.busy = true;
        Widget_AttackController.attackNow = false;
        ThirdPersonController.isControllable = false;
        this.cameraB.animation.Play();
        this.animation.Play();
    }

    public virtual void PlayHatCatchAnimation()
    {
        this.player.animation["bousiCachi"].layer = 10;
        // ClampForever holds the last frame after the clip ends, so the pose stays until RTcancel
        // lowers the clip's layer.
        this.player.animation["bousiCachi"].wrapMode = UnityEngine.WrapMode.ClampForever;
        this.player.animation.CrossFade("bousiCachi", 0.2f);
    }

    public virtual void PlayRustleSound()
    {
        if (null != this.GasaSound)
            this.audio.PlayOneShot(this.GasaSound);
    }

    public virtual void ShowHatLoss()
    {
        this.player.SendMessage("MepachiStop");
        this.player.SendMessage("shoumenniko");
        UnityEngine.Object.Instantiate(this.BousiEffect, this.bousi.transform.position, this.bousi.transform.rotation);
    }

    public virtual void RTcancel()
    {
        this.player.SendMessage("fudanme");
        this.player.SendMessage("MepachiStart");
        this.girl.audio.Stop();
        // bousi no longer exists after this, so no later call may use it; Boybousi's renderer is
        // shown in its place.
        UnityEngine.Object.Destroy(this.bousi);
        this.Boybousi.renderer.enabled = true;
        // Layer -1 sits below idle on layer 0, so the held bousiCachi pose stops overriding idle,
        // and the zero-length crossfade switches at once.
        this.player.animation["bousiCachi"].layer = -1;
        this.player.animation["idle"].layer = 0;
        this.player.animation.CrossFade("idle", 0);
        if (Scene_kirikae.TodayEnd)
            UnityEngine.Application.LoadLevel(2);
        this.cameraA.camera.enabled = true;
        this.cameraB.camera.enabled = false;
        CutsceneDirector.IsCutscenePlaying = false;
        this.player.animation["idle"].layer = 0;
        if (null != this.jitensha)
        {
            this.jitensha.renderer.enabled = true;
        }
        Widget_AttackController.busy = false;
        ThirdPersonController.isControllable = true;
    }

    public virtual void shakeCamera()
    {
        // Uses the same shake settings as the other scenes, applied to this scene's cameraB.
        iTween.ShakePosition(this.cameraB, iTween.Hash("x", 0.2f, "y", 0.3f, "delay", 0.1f, "time", 0.3f));
    }

    public virtual void Main()
    {
        this.playerController = (ThirdPersonController) this.GetComponent(typeof(ThirdPersonController));
        this.controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
    }
}
