/// <summary>
/// Names an item kind; each instance is its own inventory key.
/// </summary>
[System.Serializable]
public class InventoryItem : UnityEngine.Object
{
}
