// Each test begins from a fresh scene, PlayerPrefs and flags; they share the engine's statics, so they run one at a time.
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly GameScene scene;

    protected SceneTest()
    {
        Application.LoadLevel(0);
        PlayerPrefs.DeleteAll();
        Widget_AttackController.attackNow = false;
        Widget_AttackController.KabutoChu = false;
        Widget_AttackController.busy = false;
        ThirdPersonController.isControllable = true;
        ThirdPersonController.KabutoChakuchi = false;
        Scene_kirikae.TodayEnd = false;
        TextureSwapper.MepachiStopFlg = false;
        this.scene = new GameScene();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            PlayerLoop.Frame(0.25f);
    }

    protected string Face()
    {
        return this.scene.body.renderer.material.mainTexture.name;
    }

    // The clone of an effect prefab, found by its tag once the prefab's own is taken off.
    protected static GameObject Clone(GameObject prefab)
    {
        string tag = prefab.tag;
        prefab.tag = "Untagged";
        return GameObject.FindWithTag(tag);
    }
}
