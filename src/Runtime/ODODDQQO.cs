using UnityEngine;
using System.Collections.Generic;

namespace EasyRoads3D
{
	/// <summary>
	/// One side object definition, as SideObjectEditor edits it and SaveObjects writes it. The
	/// defaults are those of SideObjectEditor.SetDefaults.
	/// </summary>
	public class ODODDQQO
	{
		public string name = "";
		public string id = "";
		public int objectType = 0;
		// Asset GUIDs: the prefab, the start and end objects and the material.
		public string ODOQDCDDOD = "";
		public string ODCQCOODDO = "";
		public string OCQQDQCQOO = "";
		public string textureGUID = "";
		// Asset paths read back from the log, used when a GUID no longer finds its asset.
		public string goPath = "";
		public string startPath = "";
		public string endPath = "";
		public string texturePath = "";
		public float m_distance = 10;
		public float uvx = 0;
		public float uvy = 0;
		public int position = 2;
		public float splinePosition = 0;
		public int selectedRotation = 0;
		public List<Vector2> nodeList = new List<Vector2>();
		public string align = "0";
		public bool weld = true;
		public bool combine = true;
		public bool ODOQDOQQOQ = true;
		public int uvType = 0;
		public bool markerActive = true;
		public int childOrder = 0;
		public float sidewaysOffset = 0;
		public float density = 1;
		public bool randomObjects = false;
		public int terrainTree = 0;
		public float minScale = 1;
		public float maxScale = 1;
		public float xPosition = 0;
		public float yPosition = 0;
		public float oldSidwaysDistance = 0;
		public int sidewaysDistanceUpdate = 0;
	}
}
