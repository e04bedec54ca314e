/*
 * Checks how the director turns a trigger touch and the saved PlayerPrefs value into a cutscene:
 * which number it saves, which camera and null animation pair it plays, and which hats are shown
 * at start. Every test advances one frame before touching or checking the director.
 */
using UnityEngine;
using Xunit;

public class DirectorTests : SceneTest
{
    [Fact]
    public void TouchingTheGirlFirstStartsRT01AndSavesProgress()
    {
        SceneTest.Frames(1);
        Assert.True(this.scene.mainCamera.camera.enabled);
        // Before any touch only the main camera is enabled. The first touch, with nothing saved,
        // stores 2 and starts the pair at index 0.
        Assert.DoesNotContain(this.scene.cameras, camera => camera.camera.enabled);
        this.scene.director.OnTriggerStay(GameScene.Touching(this.scene.girl));
        Assert.Equal(2, PlayerPrefs.GetInt("「指標」"));
        Assert.True(CutsceneDirector.IsCutscenePlaying);
        Assert.True(this.scene.cameras[0].animation.isPlaying && this.scene.nulls[0].animation.isPlaying);
    }

    [Theory]
    [InlineData(3, 3, -1)]
    [InlineData(6, 6, 5)]
    public void TouchingTheGirlPlaysTheCutsceneOfTheSavedProgress(int saved, int progress, int playing)
    {
        // A saved 3 is kept as JoutaiNumber but plays no pair, since -1 matches no index; a saved
        // 6 plays the pair at index 5.
        PlayerPrefs.SetInt("「指標」", saved);
        SceneTest.Frames(1);
        this.scene.director.OnTriggerStay(GameScene.Touching(this.scene.girl));
        Assert.Equal(progress, CutsceneDirector.JoutaiNumber);
        for (int i = 0; i < 6; i++)
            Assert.Equal(i == playing, this.scene.cameras[i].animation.isPlaying && this.scene.nulls[i].animation.isPlaying);
    }

    [Theory]
    [InlineData(5, false, false)]
    [InlineData(6, true, false)]
    [InlineData(7, false, true)]
    public void StartShowsTheHatsOfTheSavedProgress(int saved, bool boybousi, bool atamanohana)
    {
        // A saved 6 shows only the boybousi, 7 shows only the atamanohana, and 5 shows neither.
        PlayerPrefs.SetInt("「指標」", saved);
        SceneTest.Frames(1);
        Assert.Equal(saved, CutsceneDirector.JoutaiNumber);
        Assert.Equal(boybousi, this.scene.boybousi.renderer.enabled);
        Assert.Equal(atamanohana, this.scene.atamanohana.renderer.enabled);
    }

    [Fact]
    public void CutsceneStartsSaveTheirProgressAndPlayTheirCamera()
    {
        SceneTest.Frames(1);
        // RT02start through RT05start save 3 through 6 in turn and play the pairs at indexes 1
        // through 4, so start i saves i + 3 and plays index i + 1.
        System.Action[] starts = {this.scene.director.RT02start, this.scene.director.RT03start, this.scene.director.RT04start, this.scene.director.RT05start};
        for (int i = 0; i < 4; i++)
        {
            starts[i]();
            Assert.Equal(i + 3, PlayerPrefs.GetInt("「指標」"));
            Assert.True(this.scene.cameras[i + 1].animation.isPlaying && this.scene.nulls[i + 1].animation.isPlaying);
        }
    }

    [Fact]
    public void TouchingTheBusStopPlaysTheBus()
    {
        SceneTest.Frames(1);
        this.scene.director.OnTriggerStay(GameScene.Touching(this.scene.busStop));
        Assert.True(this.scene.busModel.animation.isPlaying);
    }
}
