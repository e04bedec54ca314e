/// <summary>
/// Holds the player's health, which AddHealth changes by any signed amount, and two static flags:
/// isControllable starting true and KabutoChakuchi false.
/// </summary>
[System.Serializable]
public class ThirdPersonController : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool isControllable;
    [System.NonSerialized]
    public static bool KabutoChakuchi;
    public int health;
    static ThirdPersonController()
    {
        isControllable = true;
        KabutoChakuchi = false;
    }

    public virtual void AddHealth(int amount)
    {
        this.health = this.health + amount;
    }
}
