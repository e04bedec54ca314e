/// <summary>
/// A health pickup with the same trigger rules as the coin pickup, except that only a Player-tagged
/// collider collects it directly and it has no Dog case. The collector is sent CatchHPKaifuku.
/// GetShori then sends AddHealth with itemAmount to the Player-tagged object cached in Start, adds
/// the item to that object's inventory and spawns Effect. Uncollected, it destroys itself after 30
/// seconds.
/// </summary>
[System.Serializable]
[UnityEngine.AddComponentMenu("Inventory/PickupItems")]
public class PickupItems : UnityEngine.MonoBehaviour
{
    public InventoryItem itemType;
    /// <summary>
    /// One value serves as both the health restored and the inventory count, so the default of 5
    /// heals 5 and adds 5 items.
    /// </summary>
    public int itemAmount = 5;
    public UnityEngine.GameObject Effect;
    private bool pickedUp;
    private Widget_Inventory WidgetInventory;
    private UnityEngine.Quaternion ItemRotationDefo;
    private UnityEngine.GameObject target;
    public virtual System.Collections.IEnumerator Start()
    {
        this.ItemRotationDefo = this.transform.rotation;
        this.target = UnityEngine.GameObject.FindWithTag("Player");
        yield return new UnityEngine.WaitForSeconds(30);
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collider)
    {
        if (collider.gameObject.tag == "snow")
        {
            this.rigidbody.isKinematic = true;
            this.transform.rotation = this.ItemRotationDefo;
        }
        // Stops a second collection during the frames before the deferred Destroy removes the
        // object.
        if (this.pickedUp)
            return;
        // Katana and kabutowariCol colliders fall through to the branches below, which need the
        // attack or landing flags to be set.
        if (collider.gameObject.tag == "Player")
        {
            collider.gameObject.SendMessage("CatchHPKaifuku");
            this.GetShori();
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else
        {
            if (collider.gameObject.tag == "Katana" || collider.gameObject.tag == "Player")
            {
                if (Widget_AttackController.attackNow || Widget_AttackController.KabutoChu)
                {
                    collider.gameObject.SendMessage("CatchHPKaifuku");
                    this.GetShori();
                    UnityEngine.Object.Destroy(this.gameObject);
                }
            }
            else
            {
                if (collider.gameObject.tag == "kabutowariCol" || collider.gameObject.tag == "Katana" || collider.gameObject.tag == "Player")
                {
                    if (ThirdPersonController.KabutoChakuchi)
                    {
                        collider.gameObject.SendMessage("CatchHPKaifuku");
                        this.GetShori();
                        UnityEngine.Object.Destroy(this.gameObject);
                    }
                }
            }
        }
    }

    public virtual void GetShori()
    {
        this.pickedUp = true;
        // Health is sent to the cached target before the inventory lookup, using the same amount
        // that GetItem receives.
        this.target.SendMessage("AddHealth", this.itemAmount);
        this.WidgetInventory = (Widget_Inventory) this.target.GetComponent(typeof(Widget_Inventory));
        this.WidgetInventory.GetItem(this.itemType, this.itemAmount);
        UnityEngine.Object.Instantiate(this.Effect, this.transform.position, this.transform.rotation);
    }

    public virtual void Main()
    {
    }
}
