namespace EasyRoads3D
{
	/// <summary>Per-road settings of a side object; nothing reads any yet.</summary>
	public class SideObjectParams
	{
	}
}
