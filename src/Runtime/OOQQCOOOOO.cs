using UnityEngine;

namespace EasyRoads3D
{
	/// <summary>One road node.</summary>
	public class OOQQCOOOOO
	{
		/// <summary>The node's position in the world.</summary>
		public Vector3 position;
	}
}
