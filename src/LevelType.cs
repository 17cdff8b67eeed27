/*
 * The kinds of battle level; a move-limited level (LevelMoves) is the only one.
 */
public enum LevelType
{
    MOVES
}
