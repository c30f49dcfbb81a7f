/*
 * Shared static state and editor helpers that other classes call in chains. A background thread
 * reads and logs the first line served at the address in ODDDCQCOQO.OOCDODOOQQ. A pipe-separated
 * string is split into four private fields. Several methods copy values between the static fields
 * of other classes, so their effect depends on the order in which those classes are called.
 * OCCOCQDOOQ handles code 4 itself and passes every other code on to OOQOCQODOQ. OQCQQDCQCO pulls
 * terrain heights toward a target height around marked map cells, and OOOOCDCCCD places the last
 * active Scene view camera above a spline point, facing along the direction from prefPosV3 to
 * splinePosV3.
 */
using System;
using UnityEngine;
using UnityEditor;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.IO;

namespace EasyRoads3DEditor {
	public class OCCCCCOQOD : MonoBehaviour {
		// VARIABLES ===========================================================================================================
		private static string X;
		private static string Y;
		private static string Z;
		private static string W;
		/// <summary>
		/// In the code shown only the length of this array is used: OQDCQQDCOQ.OCOODOCDDO makes one
		/// stored value per entry, 20 in all.
		/// </summary>
		public static string[] ODOCDDODDD =  {"OOQDDOQDD", "OQDDDOQDD", "OOQDODQDD", "OOQDDOQDQ", "OODDQOQDD", "OQQDDOQDO","ODQDDODDD", "OOQDDOQOO", "OOQDQDQDD", "OOQDOOQQD","QOQDDOQDD", "OQQDOOQDD", "OOQDOOQDO", "OODDDDQDD", "OQQDDQOQD","OOQDDOQDO", "QQQDOODQD", "OOQDOOODQ", "OODDDDDDQ", "OQQDDOQDQ"};
		public static int OQODCQCOQD3 = 0;
		
		// INTRO
		public static void ODDOCODOQO() {
			// The thread is started and never joined, so the network read does not block the
			// caller, and the caller gets no result or completion signal.
			System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(OCOCQDOQDD));
			thr.Start();
		}
		
		// Online Serial checking
		public static void OCOCQDOQDD() {
			string onlineAssetURL = ODDDCQCOQO.OOCDODOOQQ;
			try {
				WebClient client = new WebClient();
				// Only WebException is caught, so a failed request ends with nothing logged.
				Stream stream = client.OpenRead(onlineAssetURL);
				StreamReader reader = new StreamReader(stream);	
				String line = "";
				// Only the first line of the reply is read; anything after it is ignored.
				line = reader.ReadLine();
				Debug.Log(line);
				stream.Close();
			} catch ( WebException ) { }
		}
		
		public static string OOQOOOODCO(string OQCDCQOQCO) {
			return OCQOQCQOOQ(OQCDCQOQCO);
		}
		
		public static string OCQOQCQOOQ(string OCQQDDOCCD) {
			return ODQQOOODDC(OCQQDDOCCD);
		}
		
		public static string ODQQOOODDC(string OCDCOCOQOC) {
			string valueIn = OCDCOCOQOC;
			// The input needs at least four '|'-separated parts or ODDOCODOQO throws
			// IndexOutOfRangeException; "a|b|c|d|e" gives X "a" through W "d", and "e" is dropped.
			// The input string itself is returned unchanged.
			String[] split = valueIn.Split('|');
			ODDOCODOQO(split, OCDCOCOQOC);
			return OCDCOCOQOC;
		}
		
		public static void ODDOCODOQO(string[] OQCDCQOQCO, string OCQQDDOCCD) {
			X = OQCDCQOQCO[0];
			Y = OQCDCQOQCO[1];
			Z = OQCDCQOQCO[2];
			W = OQCDCQOQCO[3];
		}
		
		public static void GetOCCDCQOQDQ1() {
			OOQOCQODOQ.ODQDQCCDCQ("My", "ER");
		}
		
		public static void OOCDDDOQQQ() {
			OOQOCQODOQ.ODQDQCCDCQ("v2", "key");
		}
		
		public static void OOCDOQCDDC() {
			ODDDCQCOQO0.ODQDQCCDCQ("my", "Ver");
		}
		
		public static void OCCOCQDOOQ(int OOCCCDODDO) {	
			if (OOCCCDODDO == 4) {
				// Code 4 points the address later read by OCOCQDOQDD at ODOQDDCOQD.OCQCODOQOD,
				// records the code, and sets OQDCQQDCOQ.OODOOQDQCD to "-", the text that
				// OOQQQCOQDO.ODQQQQODCC later replaces.
				ODDDCQCOQO.OOCDODOOQQ = ODOQDDCOQD.OCQCODOQOD;
				ODDDCQCOQO.OQOQDDCDQO = OOCCCDODDO;
				OQDCQQDCOQ.OODOOQDQCD = "-";
			} else {
				OOQOCQODOQ.OCCOCQDOOQ(OOCCCDODDO);
			}
		}
		
		public static void OQCCDDDOQC() {
			// OQDCQQDCOQ.OCCDODDCCD sets the first two fields to 1 and then calls this method, so
			// both end up as 2.
			OQCCDOODDD.OCCOQOQDOC = 2;
			OOQQQCOQDO.OCQOODOCOC = 2;
			OQDCQQDCOQ.OODCQQQQDC = 1;
			ODOQDDCOQD.OOCDQDQQDC();
		}
		
		public static void OCCDQDDQQQ() {
			// Takes row OCDOQDODOC*2-2 of OCCDOQQOOO's own ODOCDDODDD table, not this class's
			// string array; for example, 1 gives row 0 and 3 gives row 4. OCDOQDODOC must
			// therefore be at least 1. The row is copied rather than shared, and
			// OQDCQQDCOQ.OCOODOCDDO reads the copy as key-character positions.
			int[] mapsIn = OCCDOQQOOO.ODOCDDODDD[ODDDCQCOQO0.OCDOQDODOC * 2 - 2];
			OCCDOQQOOO.OCDQCDCCDC = new int[mapsIn.Length];
			mapsIn.CopyTo(OCCDOQQOOO.OCDQCDCCDC, 0);
		}
		
		public static void ODQDOOCDDD() {
			// The first four values go to both targets; OQCCOCDQDQ is set only on OQDOCCDCDD.
			EasyRoads3D.OQDOCCDCDD.OQQQDOQQQD = OOQQQCOQDO.OQODCQCOQD;
			EasyRoads3D.OQDOCCDCDD.OOQDQDDOCQ = OCCDOQQOOO.OQODCQCOQD1;
			EasyRoads3D.OQDOCCDCDD.OQDOCQDCOC = OQCCDOODDD.OQODCQCOQD2;
			EasyRoads3D.OQDOCCDCDD.OQCQDOQDOD = OQODCQCOQD3;
			EasyRoads3D.OQDOCCDCDD.OQCCOCDQDQ = ODOQDDCOQD.OQODCQCOQD4;
			EasyRoads3D.ODDOOCQDQQ.OQQQDOQQQD = OOQQQCOQDO.OQODCQCOQD;
			EasyRoads3D.ODDOOCQDQQ.OOQDQDDOCQ = OCCDOQQOOO.OQODCQCOQD1;
			EasyRoads3D.ODDOOCQDQQ.OQDOCQDCOC = OQCCDOODDD.OQODCQCOQD2;
			EasyRoads3D.ODDOOCQDQQ.OQCQDOQDOD = OQODCQCOQD3;
		}
		
		// autolevel
		public static void OQCQQDCQCO(ref Terrain terrain, float[,] OCCODDODCC, float[,] OODOQCODOD, int mapWidth, int mapHeight, int accuracy) {
			// Map cells are sampled every third step in both directions. For each marked cell, a
			// 6×6 block of heightmap points is set, covering offsets -3 to +2 around the cell's
			// scaled position; for example, wPos 30 with accuracy 2 covers x points 12 to 17.
			int iter = 3;
			float strength = 1;
			TerrainData terrainData = terrain.terrainData;
			float[,] resultingHeights = terrainData.GetHeights(0,0,terrainData.heightmapWidth,terrainData.heightmapHeight);
			for (int wPos=0; wPos<mapWidth; wPos+=iter) {
				for (int hPos=0; hPos<mapHeight; hPos+=iter) {
					// A cell qualifies when its OCCODDODCC value is nonzero and its OODOQCODOD
					// weight is below 1. Both arrays are indexed [w,h] and must span mapWidth ×
					// mapHeight.
					if (OCCODDODCC[wPos,hPos] != 0 && OODOQCODOD[wPos,hPos] < 1 ) {
						for (int u=0; u<(iter*2); u++) {
							for (int v=0; v<(iter*2); v++) {
								int leftX =   wPos/accuracy  + u-iter;
								int leftZ =   hPos/accuracy + v-iter;
								if (leftX < 0 || leftZ < 0 || leftX >= terrainData.heightmapWidth || leftZ >= terrainData.heightmapHeight) {
									continue;
								}
								
								// Unity heightmaps are indexed [z,x], hence the swapped order.
								float currentHeight = resultingHeights[leftZ,leftX];
								float targetHeight = ODOQDDCOQD.OQDOCDDOOQ(leftX, leftZ, terrainData);
								
								// With strength 1, Lerp returns targetHeight exactly.
								currentHeight = Mathf.Lerp(currentHeight,targetHeight,strength);
								resultingHeights[leftZ,leftX] = currentHeight;
								
							}
						}
					}
				}
			}
			// All changes are written back in a single SetHeights call.
			terrainData.SetHeights(0,0, resultingHeights);
		}
		
		public static void OOOOCDCCCD( Vector3 splinePosV3, Vector3 prefPosV3, float height ) {
			SceneView sceneView = SceneView.lastActiveSceneView;
			sceneView.pivot = splinePosV3;
			Vector3 tarPos = splinePosV3;
			tarPos.y = tarPos.y + height;
			Camera cam = sceneView.camera;
			cam.transform.position = tarPos;
			Quaternion tarRot = Quaternion.identity;
			Vector3 targetDir;
			float angle;
			Vector3 tarDirection;
			float camerAngleY;
			Vector3 tarEuler;
			Vector3 spliPos1 = splinePosV3;
			spliPos1.y = 0;
			Vector3 pfPos1 = prefPosV3;
			pfPos1.y = 0;
			// Heading in the horizontal plane only, because both y values were zeroed above.
			targetDir = (spliPos1 - pfPos1).normalized;
			// Vector3.Angle is unsigned (0 to 180). The sign test maps a heading of +x to 90 and a
			// heading of -x to 360 - 90 = 270.
			angle = Vector3.Angle(new Vector3(0, 0, 1), targetDir);
			if (OQQQDDQODD(new Vector3(0, 0, 1), targetDir, new Vector3(0, 1, 0)) == -1) {
				angle = 360 - angle;
			}
			spliPos1 = splinePosV3;
			pfPos1 = prefPosV3;
			tarDirection = (spliPos1 - pfPos1).normalized;
			Vector3 upDirection2 = tarDirection;
			tarDirection.y = 0;
			// Pitch is the angle between the full direction and its horizontal projection.
			camerAngleY = Vector3.Angle(tarDirection, upDirection2);
			// A positive pitch looks down, so a rising direction looks up.
			if (upDirection2.y > 0){
				camerAngleY = camerAngleY * -1;
			}
			tarEuler = new Vector3(camerAngleY, angle, 0);
			tarRot.eulerAngles = tarEuler;
			// Places the view at the raised camera position with the computed rotation and a view
			// size of 10.
			sceneView.LookAtDirect(cam.transform.position, tarRot, 10);
			sceneView.Repaint();
		}
		
		/// <summary>
		/// Returns the side of fwd on which targetDir lies, seen around up: cross((0,0,1),(1,0,0))
		/// is (0,1,0), whose dot with up is positive, giving 1. Parallel vectors give 0.
		/// </summary>
		public static float OQQQDDQODD(Vector3 fwd, Vector3 targetDir, Vector3 up) {
			Vector3 perp = Vector3.Cross(fwd, targetDir);
			float dir = Vector3.Dot(perp, up);         
			if (dir > 0f) {
				return 1.0f;
			} else if (dir < 0f) {
				return -1.0f;
			} else {
				return 0.0f;
			}
		}
	}
}
