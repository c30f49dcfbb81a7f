/*
 * Plain data holder pairing a 2D position with its texture coordinate.
 */
using UnityEngine;

namespace EasyRoads3DEditor
{
	public class Point 
	{
		public Vector2	position;
		public Vector2	uv;
	}
}
