/// <summary>
/// Two named values: Ice is 0 and Catch is 1.
/// </summary>
public enum ScoreSource
{
    Ice,
    Catch
};
