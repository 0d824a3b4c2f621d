#pragma warning disable 1591


/// <summary>
/// Enumeration used to specify where toast notifications are placed.
/// </summary>
public enum GPGToastPlacement
{
    /// <summary>
    /// Place the toast notification at the top of the screen.
    /// </summary>
    Top = 0,

    /// <summary>
    /// Place the toast notification at the bottom of the screen.
    /// </summary>
    Bottom = 1,

    /// <summary>
    /// Place the toast notification at the center of the screen.
    /// </summary>
    Center = 2,
}
