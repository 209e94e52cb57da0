/// <summary>
/// Lists the top-level client states, with explicit values from 0 to 8.
/// </summary>
public enum GAME_STATE
{
    None = 0,
    Launch = 1,
    Login = 2,
    Loading = 3,
    Main = 4,
    FightLoading = 5,
    Fight = 6,
    FightAccount = 7,
    FightPlayBack = 8,
}
