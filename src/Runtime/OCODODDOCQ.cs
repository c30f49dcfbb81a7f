using System.Globalization;

namespace EasyRoads3D
{
	public class OCODODDOCQ
	{
		/// <summary>
		/// Reads a float written with the current culture's ToString, so a decimal comma reads as
		/// well as a decimal point.
		/// </summary>
		public static float flParse(string value)
		{
			return float.Parse(value.Replace(',', '.'), CultureInfo.InvariantCulture);
		}
	}
}
