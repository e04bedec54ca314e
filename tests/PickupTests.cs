/*
 * Checks the trigger handling of the coin and health pickups: which touching objects and flags let
 * an item into the inventory, what a pickup spawns and destroys, the snow case, and the timed
 * removal of untouched pickups. An item counts as taken when the inventory gains an entry and the
 * pickup object reads as destroyed.
 */
using UnityEngine;
using Xunit;

public class PickupTests : SceneTest
{
    [Fact]
    public void PlayerTakesCoinIntoInventoryOnce()
    {
        SceneTest.Frames(1);
        Collider player = GameScene.Touching(this.scene.player);
        // The second touch on the same pickup adds nothing, so the count stays 1.
        this.scene.coinPickup.OnTriggerEnter(player);
        this.scene.coinPickup.OnTriggerEnter(player);
        Assert.Equal(1, this.scene.inventory.itemCounts[this.scene.coinItem]);
        Assert.True(this.scene.coin == null);
        Assert.Equal(new Vector3(10, 0, 5), SceneTest.Clone(this.scene.coinEffect).transform.position);
    }

    [Fact]
    public void PlayerTakesHealthItemIntoHealthAndInventory()
    {
        SceneTest.Frames(1);
        this.scene.healthPickup.OnTriggerEnter(GameScene.Touching(this.scene.player));
        // One health pickup both sets health to 5 and records 5 under the heart item.
        Assert.Equal(5, this.scene.controller.health);
        Assert.Equal(5, this.scene.inventory.itemCounts[this.scene.heartItem]);
        Assert.True(this.scene.healthItem == null);
        Assert.Equal(new Vector3(12, 0, 5), SceneTest.Clone(this.scene.healEffect).transform.position);
    }

    [Theory]
    [InlineData(true, "Dog", "", true)]
    [InlineData(false, "Dog", "", false)]
    [InlineData(true, "Katana", "", false)]
    [InlineData(true, "Katana", "attackNow", true)]
    [InlineData(false, "Katana", "KabutoChu", true)]
    [InlineData(true, "Katana", "KabutoChakuchi", false)]
    [InlineData(true, "kabutowariCol", "attackNow", false)]
    [InlineData(false, "kabutowariCol", "KabutoChakuchi", true)]
    public void OtherTouchesPickUpOnlyUnderTheirFlag(bool coin, string tag, string flag, bool pickedUp)
    {
        SceneTest.Frames(1);
        // An empty flag clears all three flags. By the table, Dog takes the coin but not the
        // health item. Katana takes the coin only under attackNow and takes the health item under
        // KabutoChu. kabutowariCol takes the health item under KabutoChakuchi but not the coin
        // under attackNow.
        Widget_AttackController.attackNow = flag == "attackNow";
        Widget_AttackController.KabutoChu = flag == "KabutoChu";
        ThirdPersonController.KabutoChakuchi = flag == "KabutoChakuchi";
        GameObject other = GameScene.Make(tag, tag);
        other.AddComponent<Collider>();
        if (coin)
            this.scene.coinPickup.OnTriggerEnter(GameScene.Touching(other));
        else
            this.scene.healthPickup.OnTriggerEnter(GameScene.Touching(other));
        Assert.Equal(pickedUp, this.scene.inventory.itemCounts.Count == 1);
        Assert.Equal(pickedUp, (coin ? this.scene.coin : this.scene.healthItem) == null);
    }

    [Fact]
    public void SnowStopsThePickupAndRestoresItsRotation()
    {
        SceneTest.Frames(1);
        Quaternion start = this.scene.coin.transform.rotation;
        this.scene.coin.transform.rotation = Quaternion.Euler(30, 40, 50);
        GameObject snow = GameScene.Make("snow", "snow");
        snow.AddComponent<Collider>();
        this.scene.coinPickup.OnTriggerEnter(GameScene.Touching(snow));
        // Snow makes the pickup's rigidbody kinematic and puts back the rotation it had at start,
        // without adding anything to the inventory.
        Assert.True(this.scene.coinPickup.rigidbody.isKinematic);
        Assert.Equal(start, this.scene.coin.transform.rotation);
        Assert.Empty(this.scene.inventory.itemCounts);
    }

    [Fact]
    public void UntouchedPickupsAreGone30SecondsAfterStart()
    {
        // 120 frames are exactly 30 seconds, and both pickups still exist at that point; they are
        // gone one frame later.
        SceneTest.Frames(120);
        Assert.True(this.scene.coin != null && this.scene.healthItem != null);
        SceneTest.Frames(1);
        Assert.True(this.scene.coin == null && this.scene.healthItem == null);
    }
}
