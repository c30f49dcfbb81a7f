using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3D
{
	/// <summary>The road component, on the road's GameObject.</summary>
	public class OQDOCCDCDD : MonoBehaviour
	{
		// Flags and counters of the licence code.
		public static bool debugFlag = false;
		public static bool er3 = false;
		public static bool OCCOCCCOCDInit = false;
		public static bool OCCOCCCOCD = false;
		public static int OQQQDOQQQD = 0;
		public static int OOQDQDDOCQ = 0;
		public static int OQDOCQDCOC = 0;
		public static int OQCQDOQDOD = 0;
		public static int OQCCOCDQDQ = 0;

		/// <summary>The road's nodes, in order along the road.</summary>
		public List<OOQQCOOOOO> ODODCCDOQD = new List<OOQQCOOOOO>();

		/// <summary>
		/// The prefab of the terrain tree chosen in the side object popup: index 0 is none, index i
		/// the active terrain's tree prototype i - 1.
		/// </summary>
		public static GameObject OOCQQOOQCQ(int index)
		{
			if (index == 0)
			{
				return null;
			}
			return Terrain.activeTerrain.terrainData.treePrototypes[index - 1].prefab;
		}
	}
}
