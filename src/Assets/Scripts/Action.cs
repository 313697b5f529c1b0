//Die möglichen Aktionen einer Spielfigur
public enum Action
{
    code = 1,
    design = 2,
    sound = 3,
    /// <summary>
    /// Values 4 to 9, food up to elif, are the range GetRandomAction draws from.
    /// </summary>
    food = 4,
    coffee = 5,
    wc = 6,
    sleep = 7,
    fun = 8,
    elif = 9
}
