/*
 * Game state with no behaviour of its own; its constructor sets neither a current nor a next
 * state.
 */
using Common;

public class GameStateLoading : GameStateBase
{
    public GameStateLoading()
    {
    }
}
