/*
 * Move-limited level: when no moves remain, OnMove compares currentScore with targetScore and
 * calls GameWin on reaching it, GameLose otherwise.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class LevelMoves : Level
{
    public int numMoves;
    public int targetScore;

    private int _movesUsed;

    private void Start()
    {
        type = LevelType.MOVES;
    }

    public override void OnMove()
    {
        _movesUsed++;
        if (numMoves - _movesUsed == 0)
        {
            if (currentScore >= targetScore)
            {
                GameWin();
            }
            else
            {
                GameLose();
            }
        }
    }
}
