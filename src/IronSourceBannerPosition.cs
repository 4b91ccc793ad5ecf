/// <summary>
/// Banner placement values, top or bottom, numbered from one.
/// </summary>
public enum IronSourceBannerPosition
{
    TOP = 1,
    BOTTOM = 2
}
