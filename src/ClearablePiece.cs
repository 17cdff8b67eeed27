/*
 * Makes a GamePiece clearable. The Grid takes the piece off the board and counts it before it
 * calls Clear, which destroys the piece after delay; ClearLinePiece and ClearColorPiece clear more
 * of the board on top of that.
 */
using UnityEngine;

public class ClearablePiece : MonoBehaviour
{
    protected GamePiece piece
    {
        get { return GetComponent<GamePiece>(); }
    }

    public virtual void Clear(float delay = 0f)
    {
        Destroy(gameObject, delay);
    }
}
