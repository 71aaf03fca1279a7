/// <summary>
/// Burger meat, cooked on a patty stove and put on a patty bun.
/// </summary>
public class Patty : Meat
{
}
