public static class MApplication
{
    /// <summary>
    /// Static, so the value outlives scene loads; it starts as None.
    /// </summary>
    public static Constants.MenuState MenuState;
}
