/// <summary>
/// Holds TodayEnd, one static flag for all code, false until set.
/// </summary>
[System.Serializable]
public class Scene_kirikae : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool TodayEnd;
}
