/*
 * Clearing this piece also clears its whole row, or its column when isRow is false.
 */
using UnityEngine;

class ClearLinePiece : ClearablePiece
{
	public bool isRow;

	public override void Clear(float delay = 0f)
	{
		base.Clear(delay);

		if (isRow)
		{
			piece.GridRef.ClearRow(piece.Y);
		}
		else
		{
			piece.GridRef.ClearColumn(piece.X);
		}
	}
}
