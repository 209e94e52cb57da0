/// <summary>
/// UI layers with implicit values, from None 0 through Top 4.
/// </summary>
public enum UI_LAYOUT
{
    None,
    UiModule,
    Normal,
    Tip,
    Top,
}
