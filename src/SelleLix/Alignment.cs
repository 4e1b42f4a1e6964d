/*
 * Seven alignments in SelleLix, with None explicitly 0 and the rest numbered 1 to 6.
 */
using UnityEngine;
namespace SelleLix{
public enum Alignment
{  
	
	None = 0,
	LeftTop,
	RightTop, 
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
}
}
