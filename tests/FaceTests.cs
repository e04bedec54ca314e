/*
 * Checks the player's face texture over frame counts at 0.25 seconds a frame: the timed blink, the
 * face messages that change the open face, and the MepachiStop and MepachiStart messages that hold
 * and release it.
 */
using Xunit;

public class FaceTests : SceneTest
{
    [Fact]
    public void FaceBlinksEveryTwoSecondsForOneFrame()
    {
        // Eight frames make two seconds and the face is still open. It closes on the ninth frame,
        // reopens on the tenth, and closes again nine frames after that.
        SceneTest.Frames(8);
        Assert.Equal("objectTexture1", this.Face());
        SceneTest.Frames(1);
        Assert.Equal("objectTexture2", this.Face());
        SceneTest.Frames(1);
        Assert.Equal("objectTexture1", this.Face());
        SceneTest.Frames(9);
        Assert.Equal("objectTexture2", this.Face());
    }

    [Fact]
    public void FacesSetTheOpenFaceThatBlinkingReturnsTo()
    {
        SceneTest.Frames(1);
        this.scene.player.SendMessage("hidariuemeniko");
        SceneTest.Frames(9);
        Assert.Equal("objectTexture5", this.Face());
        this.scene.player.SendMessage("fudanme");
        SceneTest.Frames(1);
        Assert.Equal("objectTexture1", this.Face());
    }

    [Fact]
    public void MepachiStopFreezesTheFaceUntilMepachiStart()
    {
        SceneTest.Frames(1);
        this.scene.player.SendMessage("MepachiStop");
        this.scene.player.SendMessage("metoji");
        SceneTest.Frames(20);
        Assert.Equal("objectTexture2", this.Face());
        this.scene.player.SendMessage("MepachiStart");
        SceneTest.Frames(1);
        Assert.Equal("objectTexture1", this.Face());
    }
}
