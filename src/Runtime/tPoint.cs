namespace EasyRoads3D
{
	/// <summary>A cell of the terrain work map.</summary>
	public class tPoint
	{
		public int x;
		public int z;
	}
}
