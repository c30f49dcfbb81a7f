using System.IO;
using UnityEngine;
using UnityEditor;
using EasyRoads3DEditor;
using Xunit;

namespace RoadEditor.Tests
{
	/// <summary>The scene-view camera helper and the water asset look-ups.</summary>
	public class ToolsTests : Host
	{
		[Fact]
		public void TheCameraHelperLooksFromAboveTheSplinePointAwayFromThePrefab()
		{
			OCCCCCOQOD.OOOOCDCCCD(new Vector3(0, 0, 0), new Vector3(10, 5, 0), 3);

			SceneView view = SceneView.lastActiveSceneView;
			Assert.Equal(new Vector3(0, 3, 0), view.camera.transform.position);
			Assert.Equal(new Vector3(0, 3, 0), view.pivot);
			Assert.Equal(26.565f, view.rotation.eulerAngles.x, 2);
			Assert.Equal(270f, view.rotation.eulerAngles.y, 2);
		}

		[Fact]
		public void WaterLookUpsFindOnlyTheInstalledAssets()
		{
			Assert.Equal(new[] { "None Available!" }, SideObjectEditor.GetWaterMaterials());
			Assert.Equal(new[] { "None Available!" }, SideObjectEditor.GetWaterScripts());

			string material = "Assets/Standard Assets/Water (Basic)/Sources/Materials/Daylight Simple Water.mat";
			string script = "Assets/Standard Assets/Water (Pro Only)/Water3/Sources/Scripts/Water3.cs";
			foreach (string path in new[] { material, script })
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, "");
			}

			Assert.Equal(new[] { "Daylight Simple Water" }, SideObjectEditor.GetWaterMaterials());
			Assert.Equal(new[] { "Water3" }, SideObjectEditor.GetWaterScripts());
			Assert.Equal("Daylight Simple Water", SideObjectEditor.GetWaterMaterial("Daylight Simple Water").name);
			Assert.Null(SideObjectEditor.GetWaterMaterial("Water3"));
		}
	}
}
