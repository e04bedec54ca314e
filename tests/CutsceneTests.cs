/*
 * Drives each of the five cutscene components through its begin, its message-called steps and its
 * cancel, checking the shared static flags, cameras, player and girl state and the face texture at
 * each stage. BeginScene starts a cutscene the way play does: one frame, a touch on the director,
 * then the BeginScene message. AssertControl checks the locked or unlocked state as one set, so
 * tests call it with true after BeginScene and with false after RTcancel. AssertShake and the face
 * checks rely on SceneTest.Frames, where each frame advances 0.25 seconds.
 */
using UnityEngine;
using Xunit;

public class CutsceneTests : SceneTest
{
    /// <summary>
    /// Checks every flag a cutscene flips as one set. With locked true, attacks are busy, player
    /// control is off, the cutscene camera is on instead of the main camera, the jitensha renderer
    /// is hidden and the idle clip is raised to layer 10. With false, each of these is reversed and
    /// idle is back on layer 0. attackNow must be false in both states.
    /// </summary>
    private void AssertControl(bool locked, GameObject cameraB)
    {
        Assert.Equal(locked, Widget_AttackController.busy);
        Assert.Equal(!locked, ThirdPersonController.isControllable);
        Assert.Equal(locked, CutsceneDirector.IsCutscenePlaying);
        Assert.Equal(!locked, this.scene.mainCamera.camera.enabled);
        Assert.Equal(locked, cameraB.camera.enabled);
        Assert.Equal(!locked, this.scene.jitensha.renderer.enabled);
        Assert.Equal(locked ? 10 : 0, this.scene.player.animation["idle"].layer);
        Assert.False(Widget_AttackController.attackNow);
    }

    private void AssertShake(GameObject camera)
    {
        // A shake is a move and a return: the position must differ after two frames (half a
        // second) and match the starting point again two frames later, so a shake that never
        // settles fails here.
        Vector3 origin = camera.transform.position;
        SceneTest.Frames(2);
        Assert.NotEqual(origin, camera.transform.position);
        SceneTest.Frames(2);
        Assert.Equal(origin, camera.transform.position);
    }

    private void BeginScene(MonoBehaviour cutscene)
    {
        // One frame runs before the director is touched, as in DirectorTests.
        SceneTest.Frames(1);
        this.scene.director.OnTriggerStay(GameScene.Touching(this.scene.girl));
        // attackNow is set just before the cutscene begins, so the last check in AssertControl
        // proves that beginning the cutscene clears it.
        Widget_AttackController.attackNow = true;
        cutscene.gameObject.SendMessage("BeginScene");
        Assert.True(cutscene.animation.isPlaying);
    }

    [Fact]
    public void RT01LocksControlAndChangesTheFaceUntilCancelled()
    {
        this.BeginScene(this.scene.rt01);
        this.AssertControl(true, this.scene.cameras[0]);
        Assert.True(this.scene.girl.audio.isPlaying);
        Assert.Equal(new Vector3(137.32f, 38.146f, 276.028f), this.scene.player.transform.position);
        Assert.Equal(WrapMode.Loop, this.scene.player.animation["idle"].wrapMode);
        // Ten frames is 2.5 seconds, longer than the blink cycle, so after StopPlayerBlink the
        // face stays on objectTexture2 instead of returning to the open face.
        this.scene.rt01.StopPlayerBlink();
        SceneTest.Frames(10);
        Assert.Equal("objectTexture2", this.Face());
        this.scene.rt01.PlayPlayerGesture();
        SceneTest.Frames(10);
        Assert.Equal("objectTexture3", this.Face());
        // Cancel needs one frame before the face reads objectTexture1 again; with TodayEnd left
        // false the level stays 0.
        this.scene.rt01.RTcancel();
        SceneTest.Frames(1);
        Assert.Equal("objectTexture1", this.Face());
        this.AssertControl(false, this.scene.cameras[0]);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void RT02MakesTheGirlLookUpAndBlowsTheHat()
    {
        // The girl's audio is started first so that its stop on begin, and its restart on cancel,
        // can actually be observed.
        this.scene.girl.audio.Play();
        this.BeginScene(this.scene.rt02);
        this.AssertControl(true, this.scene.cameras[1]);
        Assert.False(this.scene.girl.audio.isPlaying);
        Assert.Equal(new Vector3(139.9791f, 38.02269f, 282.6219f), this.scene.girl.transform.position);
        // LookUpGirl acts without any frames: it stops the namida emission, slows the miageru clip
        // to 0.3 and moves the player.
        this.scene.rt02.LookUpGirl();
        Assert.False(this.scene.rt02.namidaEffect.emit);
        Assert.Equal(0.3f, this.scene.girl.animation["miageru"].speed);
        Assert.Equal(new Vector3(137.994f, 38.01535f, 283.8152f), this.scene.player.transform.position);
        this.scene.rt02.PlayHatBlow();
        Assert.True(this.scene.rt02.audio.isPlaying);
        // Clone finds the spawned copy of the hat effect by its tag, and that copy must sit at the
        // bousi's position.
        Assert.Equal(this.scene.bousi.transform.position, SceneTest.Clone(this.scene.hatEffect).transform.position);
        this.AssertShake(this.scene.cameras[1]);
        this.scene.rt02.RTcancel();
        // One cancel call undoes the begin and look-up steps: the girl's audio, the namida
        // emission and the bousi animation all run again.
        Assert.True(this.scene.girl.audio.isPlaying && this.scene.rt02.namidaEffect.emit && this.scene.bousi.animation.isPlaying);
        this.AssertControl(false, this.scene.cameras[1]);
    }

    [Fact]
    public void RT02SoundsPlayOnlyWhereAClipIsSet()
    {
        // With all three clips null, none of the three play methods starts the audio source.
        // Setting only the wind clip then lets PlayWindSound play, so each method depends on its
        // own clip.
        this.scene.rt02.KyoufuuSound = null;
        this.scene.rt02.nakikuzureSound = null;
        this.scene.rt02.kazeSound = null;
        this.scene.rt02.PlayFearSound();
        this.scene.rt02.PlaySobbingSound();
        this.scene.rt02.PlayWindSound();
        Assert.False(this.scene.rt02.audio.isPlaying);
        this.scene.rt02.kazeSound = new AudioClip();
        this.scene.rt02.PlayWindSound();
        Assert.True(this.scene.rt02.audio.isPlaying);
    }

    [Fact]
    public void RT03PlacesTheGirlAndShakesTheCameraWithoutAnEffect()
    {
        this.BeginScene(this.scene.rt03);
        this.AssertControl(true, this.scene.cameras[2]);
        Assert.Equal(new Vector3(11.87f, 24.5712f, 363.4305f), this.scene.girl.transform.position);
        this.scene.rt03.PlayHatBlow();
        Assert.True(this.scene.rt03.audio.isPlaying);
        // Unlike RT02 and RT04, RT03's hat blow spawns no hat effect, so Clone finds nothing.
        Assert.Null(SceneTest.Clone(this.scene.hatEffect));
        this.AssertShake(this.scene.cameras[2]);
        this.scene.rt03.RTcancel();
        Assert.True(this.scene.bousi.animation.isPlaying);
        this.AssertControl(false, this.scene.cameras[2]);
    }

    [Fact]
    public void RT04ShakesTheCameraWithTheHatEffect()
    {
        this.BeginScene(this.scene.rt04);
        this.AssertControl(true, this.scene.cameras[3]);
        this.scene.rt04.PlayHatBlow();
        Assert.True(this.scene.rt04.audio.isPlaying);
        Assert.Equal(this.scene.bousi.transform.position, SceneTest.Clone(this.scene.hatEffect).transform.position);
        this.AssertShake(this.scene.cameras[3]);
        this.scene.rt04.RTcancel();
        Assert.True(this.scene.bousi.animation.isPlaying);
        this.AssertControl(false, this.scene.cameras[3]);
    }

    [Fact]
    public void RT05CatchesTheHatAndGivesItToTheBoy()
    {
        this.scene.girl.audio.Play();
        this.BeginScene(this.scene.rt05);
        // At begin only part of AssertControl's set is checked, one item at a time: cameras[4],
        // the main camera, the jitensha renderer and the three controller flags. IsCutscenePlaying
        // and the idle layer are not checked here.
        Assert.Equal(new Vector3(-33.23818f, 4.01f, -26.45421f), this.scene.player.transform.position);
        Assert.Equal(new Vector3(12.34629f, 24.52841f, 395.2779f), this.scene.car.transform.position);
        Assert.Equal(this.scene.bousi.transform.position, SceneTest.Clone(this.scene.hatEffect).transform.position);
        Assert.True(this.scene.cameras[4].camera.enabled && !this.scene.mainCamera.camera.enabled && !this.scene.jitensha.renderer.enabled);
        Assert.True(Widget_AttackController.busy && !ThirdPersonController.isControllable && !Widget_AttackController.attackNow);
        // The catch clip goes on layer 10 and is clamped so it holds its last pose; cancel later
        // drops it to layer -1.
        this.scene.rt05.PlayHatCatchAnimation();
        Assert.Equal(10, this.scene.player.animation["bousiCachi"].layer);
        Assert.Equal(WrapMode.ClampForever, this.scene.player.animation["bousiCachi"].wrapMode);
        this.scene.rt05.PlayRustleSound();
        Assert.True(this.scene.rt05.audio.isPlaying);
        this.scene.rt05.ShowHatLoss();
        SceneTest.Frames(10);
        Assert.Equal("objectTexture6", this.Face());
        // Cancel stops the girl's audio rather than restoring it as in RT02, destroys the bousi
        // and shows the boybousi. The == null check relies on Unity's overloaded equality, which
        // reports a destroyed object as null.
        this.scene.rt05.RTcancel();
        SceneTest.Frames(1);
        Assert.Equal("objectTexture1", this.Face());
        Assert.False(this.scene.girl.audio.isPlaying);
        Assert.True(this.scene.bousi == null && this.scene.boybousi.renderer.enabled);
        Assert.Equal(-1, this.scene.player.animation["bousiCachi"].layer);
        this.AssertControl(false, this.scene.cameras[4]);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void CutsceneEndAtTheDaysEndLoadsLevel2(int cutscene)
    {
        // With TodayEnd set, cancelling any of the five cutscenes loads level 2 instead of staying
        // on level 0, and player control still comes back. The message is sent without BeginScene,
        // so cancel also works on a cutscene that never began.
        MonoBehaviour[] cutscenes = {this.scene.rt01, this.scene.rt02, this.scene.rt03, this.scene.rt04, this.scene.rt05};
        Scene_kirikae.TodayEnd = true;
        cutscenes[cutscene].gameObject.SendMessage("RTcancel");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(ThirdPersonController.isControllable);
    }
}
