/// <summary>
/// A rice dish; one that no order wants is thrown away.
/// </summary>
public class Rice : OrderServingScript
{
}
