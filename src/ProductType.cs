/// <summary>
/// Values are fixed at 0 and 1.
/// </summary>
public enum ProductType {
    Consumable = 0,
    NonConsumable = 1
}
