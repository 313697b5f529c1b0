//Die möglichen Akteure
public enum Actor
{
    /// <summary>
    /// Each actor has its own trigger flag in every road piece and action object.
    /// </summary>
    coder = 0,
    designer = 1,
    sound = 2
}
