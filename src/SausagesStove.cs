/// <summary>
/// A patty stove that cooks sausages with the sausages timers.
/// </summary>
public class SausagesStove : PattyStove
{
    public override int timerOfCooking
    {
        get
        {
            return ItemsEconomy.instance.TIMER_OF_COOKING_SAUSAGES_STOVE;
        }
    }

    public override int timerOfBurning
    {
        get
        {
            return ItemsEconomy.instance.TIMER_OF_BURNING_SAUSAGES_STOVE;
        }
    }
}
