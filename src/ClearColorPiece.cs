/*
 * Clearing this piece also clears every grid piece of its color, with the same delay.
 */
using UnityEngine;

public class ClearColorPiece : ClearablePiece
{
	private ColorType _color;

	public ColorType Color
	{
		get
		{
			return _color;
		}

		set
		{
			_color = value;
		}
	}

	public override void Clear(float delay = 0f)
	{
		base.Clear(delay);

		piece.GridRef.ClearColor(_color, delay);
	}

}
