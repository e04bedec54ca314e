/// <summary>
/// Counts items per InventoryItem instance. GetItem adds the amount to the current count, starting
/// from zero for an item not yet held.
/// </summary>
[System.Serializable]
public class Widget_Inventory : UnityEngine.MonoBehaviour
{
    public System.Collections.Generic.Dictionary<InventoryItem, int> itemCounts = new System.Collections.Generic.Dictionary<InventoryItem, int>();
    public virtual void GetItem(InventoryItem item, int amount)
    {
        int count = 0;
        this.itemCounts.TryGetValue(item, out count);
        this.itemCounts[item] = count + amount;
    }
}
