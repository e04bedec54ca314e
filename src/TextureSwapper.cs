/*
 * Periodically swaps the main texture of bodyMesh's material from a base texture (Texture1) to
 * Texture2 for 0.05 seconds after each 2-second wait, while a static stop flag is clear. Update
 * starts the Mepachi coroutine whenever mepachiFlg is set, and the coroutine toggles swapTexture,
 * which OnGUI uses to pick the texture it applies. The other public methods replace the base
 * texture with one of the inspector textures and apply it at once.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureSwapper : MonoBehaviour
{
    public Texture objectTexture1;

    public Texture objectTexture2;

    public Texture objectTexture3;

    public Texture objectTexture4;

    public Texture objectTexture5;

    public Texture objectTexture6;

    public GameObject bodyMesh;

    /// <summary>
    /// Texture1 is the base texture OnGUI restores between swaps; Texture2 is shown during each
    /// swap window and by metoji.
    /// </summary>
    private Texture Texture1;

    private Texture Texture2;

    [NonSerialized]
    public static bool MepachiStopFlg;

    private bool swapTexture;

    private bool mepachiFlg = true;

    public virtual void Awake()
    {
        Texture1 = objectTexture1;
        Texture2 = objectTexture2;
    }

    public virtual void Update()
    {
        if (mepachiFlg && !MepachiStopFlg)
        {
            // The coroutine clears mepachiFlg before its first yield, so only one cycle runs at a
            // time.
            StartCoroutine_Auto(Mepachi());
        }
    }

    public virtual void MepachiStop()
    {
        MepachiStopFlg = true;
    }

    public virtual void MepachiStart()
    {
        MepachiStopFlg = false;
    }

    public virtual void metoji()
    {
        Material material = bodyMesh.renderer.material;
        // OnGUI reapplies Texture1 unless swapping is stopped, so this lasts only while
        // MepachiStopFlg is set.
        material.mainTexture = Texture2;
    }

    public virtual void fudanme()
    {
        Texture1 = objectTexture1;
        Material material = bodyMesh.renderer.material;
        material.mainTexture = Texture1;
    }

    public virtual void maueme()
    {
        // Changes the base texture, so OnGUI keeps showing objectTexture3 between swaps.
        Texture1 = objectTexture3;
        Material material = bodyMesh.renderer.material;
        material.mainTexture = Texture1;
    }

    public virtual void hidariueme()
    {
        Texture1 = objectTexture4;
        Material material = bodyMesh.renderer.material;
        material.mainTexture = Texture1;
    }

    public virtual void hidariuemeniko()
    {
        Texture1 = objectTexture5;
        Material material = bodyMesh.renderer.material;
        material.mainTexture = Texture1;
    }

    public virtual void shoumenniko()
    {
        Texture1 = objectTexture6;
        Material material = bodyMesh.renderer.material;
        material.mainTexture = Texture1;
    }

    public virtual System.Collections.IEnumerator Mepachi()
    {
        mepachiFlg = false;
        // Each cycle shows the base texture for 2 s and Texture2 for 0.05 s, then Update starts
        // the next cycle.
        yield return new WaitForSeconds(2);
        swapTexture = true;
        yield return new WaitForSeconds(0.05f);
        swapTexture = false;
        mepachiFlg = true;
    }

    public virtual void OnGUI()
    {
        if (!MepachiStopFlg)
        {
            if (swapTexture)
            {
                Material material = bodyMesh.renderer.material;
                material.mainTexture = Texture2;
            }
            else
            {
                Material material2 = bodyMesh.renderer.material;
                material2.mainTexture = Texture1;
            }
        }
    }
}
