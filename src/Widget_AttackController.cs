/// <summary>
/// Holds three static flags, false until some code sets them.
/// </summary>
[System.Serializable]
public class Widget_AttackController : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool attackNow;
    [System.NonSerialized]
    public static bool KabutoChu;
    [System.NonSerialized]
    public static bool busy;
}
