/*
 * One piece of the battle board: the cell it lies in (X to the right, Y up), the Grid that owns it
 * and its colour. How it clears is up to the ClearablePiece beside it.
 */
using UnityEngine;

public class GamePiece : MonoBehaviour
{
    [HideInInspector]
    public int X;
    [HideInInspector]
    public int Y;
    [HideInInspector]
    public Grid GridRef;
    public ColorType color;
}
