/*
 * Checks the scene-view camera helper and SideObjectEditor's water look-ups. The look-ups are
 * tested first with no assets and then with empty files created at the paths they search under
 * Assets.
 */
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
			// The camera goes 3 m above the spline point at the origin, facing away from the
			// prefab at (10, 5, 0). Yaw 270 faces -x, and the pitch of 26.565 degrees is atan(5 /
			// 10).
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
			// With no water assets, each list holds only "None Available!".
			Assert.Equal(new[] { "None Available!" }, SideObjectEditor.GetWaterMaterials());
			Assert.Equal(new[] { "None Available!" }, SideObjectEditor.GetWaterScripts());

			string material = "Assets/Standard Assets/Water (Basic)/Sources/Materials/Daylight Simple Water.mat";
			string water3 = "Assets/Standard Assets/Water (Pro Only)/Water3/Sources/Materials/Water3.mat";
			string script = "Assets/Standard Assets/Water (Pro Only)/Water3/Sources/Scripts/Water3.cs";
			foreach (string path in new[] { material, water3, script })
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, "");
			}

			// Materials are named by file. Water3 appears once as a material and once as a script,
			// and a name with no file gives a null material.
			Assert.Equal(new[] { "Daylight Simple Water", "Water3" }, SideObjectEditor.GetWaterMaterials());
			Assert.Equal(new[] { "Water3" }, SideObjectEditor.GetWaterScripts());
			foreach (string name in SideObjectEditor.GetWaterMaterials())
			{
				Assert.Equal(name, SideObjectEditor.GetWaterMaterial(name).name);
			}
			Assert.Null(SideObjectEditor.GetWaterMaterial("Nighttime Water Pro"));
		}
	}
}
