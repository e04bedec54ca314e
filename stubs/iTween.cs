// A small working replacement for iTween, the tweening library: Hash, and ShakePosition as a component
// that runs in the stand-in engine's frames. No registry serves iTween.
using System.Collections;
using UnityEngine;

public sealed class iTween : MonoBehaviour
{
    private static readonly System.Random random = new System.Random();
    private Hashtable args;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        target.AddComponent<iTween>().args = args;
    }

    public IEnumerator Start()
    {
        yield return new WaitForSeconds(this.Get("delay"));
        Vector3 origin = this.transform.position;
        float end = Time.time + this.Get("time");
        while (Time.time < end)
        {
            // Shakes along x and y only; a z amount in the hash is ignored here, though iTween
            // applies one.
            float x = this.Get("x") * (float) (iTween.random.NextDouble() * 2 - 1);
            float y = this.Get("y") * (float) (iTween.random.NextDouble() * 2 - 1);
            this.transform.position = new Vector3(origin.x + x, origin.y + y, origin.z);
            yield return null;
        }
        this.transform.position = origin;
        Object.Destroy(this);
    }

    private float Get(string key)
    {
        return System.Convert.ToSingle(this.args[key]);
    }
}
