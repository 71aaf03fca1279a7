/// <summary>
/// A noodles dish; one that no order wants is thrown away.
/// </summary>
public class Noodles : OrderServingScript
{
}
