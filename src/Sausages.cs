/// <summary>
/// Hot dog meat, cooked on a sausages stove and put on a sausages bun.
/// </summary>
public class Sausages : Meat
{
}
