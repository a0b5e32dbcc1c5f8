/// <summary>
/// Bonuses on the player's properties.
/// </summary>
public class PropertyAdd
{
    public int FreeContinueTimes;
    public int HpIncrease;
    public float AllDamageUp;
    public float defence;
}
