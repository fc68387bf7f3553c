/// <summary>
/// Static sound setting shared process-wide, starting at 1.
/// </summary>
public static class StaticData
{
    public static int Sound = 1;
}
