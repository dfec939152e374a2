/*
 * Lists the four arithmetic categories a game can use, plus a Random option.
 */
using System;

namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public enum GameCategory
	{
		Add,
		Subtract,
		Multiply,
		Divide,
		Random
	}
}
