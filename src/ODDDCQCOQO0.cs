/*
 * Provides an editor panel that levels a Unity terrain to a road mesh and blends the change into
 * the ground around it, alongside static hooks that split a '|'-separated string, read one line
 * from a URL on a background thread and set fields in other classes. The panel in OQQOOCQDQD is
 * drawn on each GUI pass, and InitIfNeeded derives the terrain's size, heightmap cell size and
 * minimum distance from the chosen terrain. Process terrain runs OCQDCDQDDQ, which casts rays down
 * onto the road to build a road-height map at accuracy times the heightmap resolution. It then
 * stamps indent and surround masks around that map and writes heights back through GetHeights and
 * SetHeights. The masks and map size live in static fields, so later steps of the run and Smooth
 * terrain read what the last run built, and DoDestroy releases them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EasyRoads3D;
namespace EasyRoads3DEditor {
public partial class ODDDCQCOQO0 : MonoBehaviour {
 public static int OQODCQCOQD5 = 0;
 public static string OCQCODOQOD = "";
 public static int OCDOOOCOOD = 0;
 public static int OODOCCCQQQ = 0;
 public static int OCQCCDDDDD = 0;
 public static int OODQQCOQCO = 0;
 public static int OCCDOQDCDD = 0;
 public static string QDDDQOOGDD = "temp/testER";
 public static int OCDOQDODOC = 0;
 /// <summary>
 /// Filled by ODDOCODOQO with the first four '|'-separated parts of the string passed to
 /// ODQQOOODDC.
 /// </summary>
 public static string myOOCCDQOCQC;
 public static string myODQCOODQCD;
 public static string myOQQQDDCDOD;
 public static string myOQDCDDCCCD;
 public static string OOQDDCDQOC;
 public static string OCOCQQCDOQ;
 public static string ODDQOQOQDQ;
 public static string OQQDOCDQCC;
 public static string OCDDDCCOQD;
 /// <summary>
 /// Starts OCOCQDOQDD on a new thread and returns at once without joining it, so the caller does
 /// not wait for the network read.
 /// </summary>
 public static void ODDOCODOQO () {
  System.Threading.Thread thread;
  thread = new System.Threading.Thread ( new System.Threading.ThreadStart(OCOCQDOQDD) );
  thread.Start();
  return ;
 }

 /// <summary>
 /// Opens the URL held in ODDDCQCOQO.OOCDODOOQQ, reads only its first line and writes it to the
 /// console. A WebException is caught and dropped, while any other exception ends the thread.
 /// </summary>
 public static void OCOCQDOQDD () {
  string url = ODDDCQCOQO.OOCDODOOQQ;
  try {
   System.Net.WebClient client = new System.Net.WebClient();
   System.IO.Stream stream = client.OpenRead( url );
   System.IO.StreamReader reader = new System.IO.StreamReader( stream );
   string content = "";
   content = reader.ReadLine();
   Debug.Log( content );
   stream.Close();
  } catch ( System.Net.WebException ) {
  }
 }

 /// <summary>
 /// Passes data through OCQOQCQOOQ to ODQQOOODDC and returns its result, which is data unchanged.
 /// </summary>
 public static string OOQOOOODCO ( string data ) {
  return OCQOQCQOOQ( data );
 }

 public static string OCQOQCQOOQ ( string data ) {
  return ODQQOOODDC( data );
 }

 /// <summary>
 /// Splits data on '|' and stores the first four parts through ODDOCODOQO; for example, "a|b|c|d|e"
 /// sets the four fields to a, b, c and d and ignores e. Fewer than four parts make the indexing in
 /// ODDOCODOQO throw IndexOutOfRangeException.
 /// </summary>
 public static string ODQQOOODDC ( string data ) {
  string input = data;
  string[] parts;
  char[] separators = new char[1];
  separators[0] = '|';
  parts = input.Split( separators );
  ODDOCODOQO( parts, data );
  return data;
 }

 public static void ODDOCODOQO ( string[] parts, string data ) {
  myOOCCDQOCQC = parts[ 0 ];
  myODQCOODQCD = parts[ 1 ];
  myOQQQDDCDOD = parts[ 2 ];
  myOQDCDDCCCD = parts[ 3 ];
 }

 public static void OOCDDDOQQQ () {
  OOQOCQODOQ.ODQDQCCDCQ( "Ver", "ER" );
 }

 /// <summary>
 /// Each of the three setters joins prefix and suffix and stores the result in a different static
 /// field of OOQOCQODOQ; for example, ("key", "v2") stores "keyv2".
 /// </summary>
 public static void OOODODCQOC ( string prefix, string suffix ) {
  OOQOCQODOQ.ODODDDQDOQ = string.Concat( prefix, suffix );
 }

 public static void ODQDQCCDCQ ( string prefix, string suffix ) {
  OOQOCQODOQ.OODQCCQQCD = string.Concat( prefix, suffix );
 }

 public static void SetOCCDCQOQDQ1 ( string prefix, string suffix ) {
  OOQOCQODOQ.OQOCDQCDDQ = string.Concat( prefix, suffix );
 }

 public static void OCCOCQDOOQ ( int value ) {
  ODOQDDCOQD.OCCOCQDOOQ( value );
 }

 /// <summary>
 /// Sets both OQDOCCDCDD flags first, then makes the calls below in the order written.
 /// </summary>
 public static void OQDQDDCDDD () {
  EasyRoads3D.OQDOCCDCDD.OCCOCCCOCDInit = true;
  EasyRoads3D.OQDOCCDCDD.OCCOCCCOCD = true;
  OOQOCQODOQ.ODQDQCCDCQ( "key", "v2" );
  OCCDOQQOOO.OCQCCDQCOC( ODOQDDCOQD.regArrayMatch );
  OOQQQCOQDO.ODQQQQODCC();
  OQDCQQDCOQ.OCOODOCDDO();
  OOQOCQODOQ.ODDOQQODOC();
 }

 public static void ODQCDQOOQD () {
  ODOQDDCOQD.ODQCDQOOQD();
 }

 public static string myOOCCDQOCQC0;

 /// <summary>
 /// Tests divisibility by comparing integer division with the ceiling of float division: for 9, 3
 /// equals Ceil(3.0) and the test passes, while for 10, 3 differs from Ceil(3.33) = 4. Integer
 /// division truncates toward zero, so 0 and every negative number also pass; for example, -4 gives
 /// -1, and Ceil(-1.33) is -1. Input that is not numeric throws from int.Parse. Both paths return
 /// false.
 /// </summary>
 public static bool OOCDODQCCQ ( string num ) {
  if (int.Parse( num ) / 3 == Mathf.Ceil( int.Parse( num ) / 3.0F )) {
   if (EasyRoads3D.OQDOCCDCDD.debugFlag) {
Debug.Log( "Debug: d10 result 1" );   }
  OCDOOOCOOD = 2;

  ODOQDDCOQD.OODOCCCQQQ = 1;

   return false;
  }

  // On this path num has already failed the same test, so OOODDDCOCC sets its false-branch fields
  // and returns false, and control moves on to ODOQDDCOQD.ODCQODOCQQ.
  if (OOODDDCOCC( num )) {
   if (EasyRoads3D.OQDOCCDCDD.debugFlag) {
Debug.Log( "Debug: d10 result 2" );   }
  OODQQCOQCO = 3;

  OCCDOQQOOO.OODOCCCQQQ = 2;
  } else  if (ODOQDDCOQD.ODCQODOCQQ( num )) {
   if (EasyRoads3D.OQDOCCDCDD.debugFlag) {
Debug.Log( "Debug: d10 result 3" );   }
  OQCCDOODDD.OCQCCDDDDD = 4;

  ODOQDDCOQD.OODOCCCQQQ = 3;
  }

  // Reached only when the first test failed, whichever of the checks above passed.
  EasyRoads3D.ODDOOCQDQQ.ODQDDQQODQ = 1;

  return false;
 }

 /// <summary>
 /// Uses the same divisibility test as OOCDODQCCQ; the fields it sets depend on the outcome, and
 /// the bool reports whether the test passed.
 /// </summary>
 public static bool OOODDDCOCC ( string num ) {
  if (int.Parse( num ) / 3 == Mathf.Ceil( int.Parse( num ) / 3.0F )) {
  ODDDCQCOQO.OODQQCOQCO = 3;

  ODOQDDCOQD.OODOCCCQQQ = 2;

   return true;
  }

 OOQOCQODOQ.OCQCCDDDDD = 4;

 ODOQDDCOQD.OODOCCCQQQ = 1;

  return false;
 }

 /// <summary>
 /// Every Terrain that InitIfNeeded finds in the scene; one is picked automatically only when
 /// exactly one exists.
 /// </summary>
 private static UnityEngine.Terrain[] terrains;

 private static UnityEngine.Terrain terrain;

 private static bool initialized;

 private static UnityEngine.GameObject roadObject;

 /// <summary>
 /// Metres beside the road that are levelled to the road's height; the 2.0 default is raised to
 /// minDistance only once the field is edited.
 /// </summary>
 private static float indentDistance = 2.0F;

 /// <summary>
 /// Metres over which the ground blends back to its own height; the same clamp rule as
 /// indentDistance applies.
 /// </summary>
 private static float surroundingDistance = 5.0F;

 private static float terrainSizeX;

 private static float terrainSizeZ;

 private static int heightmapWidth;

 private static int heightmapHeight;

 /// <summary>
 /// Metres per heightmap step on each axis, the terrain size divided by the resolution minus one.
 /// </summary>
 private static float cellSizeX;

 private static float cellSizeZ;

 /// <summary>
 /// Lower bound for both distance fields, which InitIfNeeded replaces with the diagonal of the
 /// larger heightmap cell.
 /// </summary>
 private static float minDistance = 5.0F;

 private static float defaultDistance = 5.0F;

 /// <summary>
 /// Work-map cells per heightmap cell along each axis, 1 to 10 from the slider; it multiplies the
 /// map sizes, and work indices are divided by it to get back to heightmap indices.
 /// </summary>
 private static int accuracy = 1;

 private static float terrainPosX;

 private static float terrainPosZ;

 private static UnityEngine.TerrainData terrainData;

 /// <summary>
 /// Set to 1 wherever the indent stamp reaches, and replaced by a fresh array on each ODCOOODCOD
 /// call.
 /// </summary>
 private static float[,] indentMap;

 /// <summary>
 /// Entered in centimetres; the scan converts it to metres and lowers every road height by it.
 /// </summary>
 private static float roadHeight;

 private static UnityEngine.Vector2[] roadPoints;

 /// <summary>
 /// Road height per work cell, indexed [x, z] and normalised to the terrain's height range as
 /// SetHeights expects; 0 marks a cell with no road.
 /// </summary>
 private static float[,] roadHeights;

 private static float[,] indentMask;

 /// <summary>
 /// Heights that ODQQQDDQDQ writes into indent cells, handed on to the surround step.
 /// </summary>
 private static float[,] spareMap;

 private static float[,] surroundMask;

 /// <summary>
 /// Highest stamp alpha seen so far for each surround cell.
 /// </summary>
 private static float[,] surroundAlpha;

 /// <summary>
 /// Stamp radius plus two, in work cells, set by ODCOOODCOD for each stamp type.
 /// </summary>
 private static int indentRange;

 private static int surroundRange;

 /// <summary>
 /// Work-map size, accuracy times the heightmap size, set at the start of each scan.
 /// </summary>
 private static int mapWidth;

 private static int mapHeight;

 private static bool removeTrees = true;

 private static bool removeDetail = true;

 /// <summary>
 /// Draws the panel on each GUI pass. Areas and horizontal groups must close in the reverse of the
 /// order they opened: the inner area at (50, 40) closes after the Smooth terrain row, and the
 /// outer one after the spacer row.
 /// </summary>
 public static void OQQOOCQDQD () {
  // Re-reads the terrain data when no terrain is set or init has not run, so the sizes follow the
  // current terrain.
  if (((UnityEngine.Object) terrain == (UnityEngine.Object) null || ! initialized)) {
   InitIfNeeded();
  }
  GUILayout.Space( 15.0F);

  GUILayout.Box( "", GUILayout.MinWidth( 440.0F), GUILayout.MaxWidth( 440.0F), GUILayout.Height( 250.0F) );

  GUILayout.BeginArea( new UnityEngine.Rect(5.0F, 5.0F, 436.0F, 350.0F) );

  GUILayout.Label( "Fill in all the fields and click the PROCESS TERRAIN button" );

  GUILayout.Space( 65.0F);

  GUILayout.BeginArea( new UnityEngine.Rect(50.0F, 40.0F, 450.0F, 400.0F) );

  UnityEngine.Terrain previousTerrain = terrain;

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( new UnityEngine.GUIContent("Terrain", "Drag the terrain you want to level to this slot"), GUILayout.Width( 150.0F) );
  terrain = (UnityEngine.Terrain) UnityEditor.EditorGUILayout.ObjectField(terrain, typeof( UnityEngine.Terrain ), true, GUILayout.Width( 150.0F));
  UnityEditor.EditorGUILayout.EndHorizontal();

  // A different terrain in the slot recomputes the sizes and minDistance; because initialized is
  // already true, the scene is not searched again.
  if ((previousTerrain != terrain)) {
   InitIfNeeded();
  }

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( new UnityEngine.GUIContent("Road Mesh", "Drag the source road GameObject to this slot"), GUILayout.Width( 150.0F) );
  roadObject = (UnityEngine.GameObject) UnityEditor.EditorGUILayout.ObjectField(roadObject, typeof( UnityEngine.GameObject ), true, GUILayout.Width( 150.0F));
  UnityEditor.EditorGUILayout.EndHorizontal();

  float previousValue = indentDistance;

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( new UnityEngine.GUIContent("Indent Distance", "The distance from the left and right side of the road to the part of the terrain levelled at the same height as the road"), GUILayout.Width( 150.0F) );
  indentDistance = UnityEditor.EditorGUILayout.FloatField(indentDistance, GUILayout.Width( 100.0F));
  GUILayout.Label( "m", UnityEditor.EditorStyles.label, GUILayout.Width( 75.0F) );
  UnityEditor.EditorGUILayout.EndHorizontal();

  // The clamp runs only on the pass where the value changed, so an unchanged value below
  // minDistance stays; typing 1 with a minDistance of 1.38 yields 1.38.
  if ((previousValue != indentDistance && indentDistance < minDistance)) {
  indentDistance = minDistance;
  }

  previousValue = surroundingDistance;

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( new UnityEngine.GUIContent("Surrounding Distance", "This represents the distance over which the terrain will be gradually leveled to the original terrain height"), GUILayout.Width( 150.0F) );
  surroundingDistance = UnityEditor.EditorGUILayout.FloatField(surroundingDistance, GUILayout.Width( 100.0F));
  GUILayout.Label( "m", UnityEditor.EditorStyles.label, GUILayout.Width( 75.0F) );
  UnityEditor.EditorGUILayout.EndHorizontal();

  if ((previousValue != surroundingDistance && surroundingDistance < minDistance)) {
  surroundingDistance = minDistance;
  }

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( new UnityEngine.GUIContent("Road Height", "Height of the road above the terrain"), GUILayout.Width( 150.0F) );
  roadHeight = UnityEditor.EditorGUILayout.FloatField(roadHeight, GUILayout.Width( 100.0F));
  GUILayout.Label( "cm", UnityEditor.EditorStyles.label, GUILayout.Width( 75.0F) );
  UnityEditor.EditorGUILayout.EndHorizontal();

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( new UnityEngine.GUIContent("Accuracy level", "The higher the accuracy level the more time processing time it takes..."), GUILayout.Width( 150.0F) );
  accuracy = UnityEditor.EditorGUILayout.IntSlider(accuracy, 1, 10, GUILayout.Width( 175.0F));
  UnityEditor.EditorGUILayout.EndHorizontal();

  GUILayout.Space( 10.0F);

  // The negative space pulls the following label up beside the 15-pixel toggle, so the two read as
  // one row.
  removeTrees = UnityEditor.EditorGUILayout.Toggle(removeTrees, GUILayout.Width( 15.0F));
  GUILayout.Space( -20.0F);
  GUILayout.Label( "      Remove Trees", GUILayout.Width( 425.0F) );

  removeDetail = UnityEditor.EditorGUILayout.Toggle(removeDetail, GUILayout.Width( 15.0F));
  GUILayout.Space( -20.0F);
  GUILayout.Label( "      Remove Detail", GUILayout.Width( 425.0F) );

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( " ", GUILayout.Width( 150.0F) );

  if (GUILayout.Button( "Process terrain", UnityEditor.EditorStyles.toolbarButton, GUILayout.Width( 125.0F))) {
   if ((terrain != (UnityEngine.Object) null)) {
   // Undo is recorded before the checks below, so it is recorded even when they stop the run.
   UnityEditor.Undo.RegisterUndo( terrain.terrainData, "Terrain height changes" );
   }

   if ((roadObject == (UnityEngine.GameObject) null)) {
   UnityEditor.EditorUtility.DisplayDialog( "Alert", "Please select the source GameObject first!", "Close" );

   // The horizontal group and both areas are closed before the pass ends here.
   UnityEditor.EditorGUILayout.EndHorizontal();
   GUILayout.EndArea();
   GUILayout.EndArea();

   return ;
   }

   UnityEngine.MeshFilter meshFilter = (UnityEngine.MeshFilter) roadObject.GetComponent(typeof( UnityEngine.MeshFilter ));

   if ((meshFilter == (UnityEngine.MeshFilter) null)) {
   UnityEditor.EditorUtility.DisplayDialog( "Alert", "The selected source GameObject does not have a MeshFilter attached!", "Close" );

   UnityEditor.EditorGUILayout.EndHorizontal();
   GUILayout.EndArea();
   GUILayout.EndArea();

   return ;
   }

  OCQDCDQDDQ();
  }

  UnityEditor.EditorGUILayout.EndHorizontal();

  UnityEditor.EditorGUILayout.Space();

  UnityEditor.EditorGUILayout.BeginHorizontal();
  GUILayout.Label( " ", GUILayout.Width( 150.0F) );

  // Smoothing reuses the masks built by the last Process run, with the same map size and
  // accuracy, so without a terrain or such a run it does nothing.
  if (GUILayout.Button( "Smooth terrain", UnityEditor.EditorStyles.toolbarButton, GUILayout.Width( 125.0F)) && terrain != (UnityEngine.Object) null && surroundMask != null) {
   UnityEditor.Undo.RegisterUndo( terrain.terrainData, "Terrain height changes" );

  OCCCCCOQOD.OQCQQDCQCO( ref terrain, surroundMask, surroundAlpha, mapWidth, mapHeight, accuracy );
  }
  UnityEditor.EditorGUILayout.EndHorizontal();

  GUILayout.EndArea();

  UnityEditor.EditorGUILayout.Space();

  UnityEditor.EditorGUILayout.BeginHorizontal();

  GUILayout.Space( 195.0F);

  UnityEditor.EditorGUILayout.EndHorizontal();

  GUILayout.EndArea();
 }

 /// <summary>
 /// The arrays are released and initialized is reset, so the next init searches the scene for the
 /// terrain and takes the selected road again.
 /// </summary>
 public static void DoDestroy () {
  initialized = false;

  terrains = null;

  terrain = null;

  terrainData = null;

  indentMap = null;

  roadPoints = null;

  roadHeights = null;

  indentMask = null;

  spareMap = null;

  surroundMask = null;

  surroundAlpha = null;
 }

 /// <summary>
 /// Searches the scene only on the first call after DoDestroy. Every call recomputes the sizes from
 /// the current terrain, but returns early and leaves them as they were when no terrain is set.
 /// </summary>
 private static void InitIfNeeded () {
  if ((! initialized)) {
   terrains = (UnityEngine.Terrain[]) UnityEngine.Object.FindObjectsOfType(typeof( UnityEngine.Terrain ));

   if ((terrains.Length == 1)) {
   terrain = terrains[0];
   }

   initialized = true;

   // Takes the selected object as the road only when it is not the terrain itself.
   if (((UnityEngine.Object) UnityEditor.Selection.activeGameObject != (UnityEngine.Object) null && (UnityEngine.Object) terrain != (UnityEngine.Object) null && (UnityEngine.Object) UnityEditor.Selection.activeGameObject != (UnityEngine.Object) terrain.gameObject)) {
   roadObject = UnityEditor.Selection.activeGameObject;
   }
  }

  if ((terrain != (UnityEngine.Object) null)) {
  terrainData = terrain.terrainData;
  } else {
  return ;
  }

  if ((terrainData != (UnityEngine.Object) null)) {
   terrainSizeX = terrainData.size.x;

   terrainSizeZ = terrainData.size.z;

   heightmapWidth = terrainData.heightmapWidth;

   heightmapHeight = terrainData.heightmapHeight;

   // Heightmap samples lie on the terrain's edges, so the size is divided by the resolution minus
   // one: 500 m over 513 samples gives 0.977 m.
   cellSizeX = (float) terrainSizeX / (heightmapWidth - 1);

   cellSizeZ = (float) terrainSizeZ / (heightmapHeight - 1);

  UnityEngine.Mathf.Sqrt( cellSizeX * cellSizeX + cellSizeZ * cellSizeZ );

   // minDistance is the diagonal of the larger cell, its side times √2, so 0.977 m gives 1.38 m.
   if ((cellSizeX > cellSizeZ)) {
   minDistance = UnityEngine.Mathf.Sqrt(2.0F * (cellSizeX * cellSizeX));
   } else {
   minDistance = UnityEngine.Mathf.Sqrt(2.0F * (cellSizeZ * cellSizeZ));
   }

   terrainPosX = terrain.gameObject.transform.position.x;

   terrainPosZ = terrain.gameObject.transform.position.z;
  }
 }

 /// <summary>
 /// Process terrain: levels the terrain under the road and the indent beside it to the road's
 /// height, blends the surround toward it and, when chosen, removes the trees and detail there.
 /// </summary>
 public static void OCQDCDQDDQ () {
  UnityEngine.MeshFilter meshFilter = (UnityEngine.MeshFilter) roadObject.GetComponent(typeof( UnityEngine.MeshFilter ));

  // The road rays of OCDCQCOODD hit layer 30 only, so for the run the road lies on that layer with
  // a collider of its mesh.
  int roadLayer = roadObject.layer;

  UnityEngine.MeshCollider addedCollider = null;

  // A collider is added only when none exists, and only that added one is destroyed afterwards, so
  // an existing collider stays.
  if (((UnityEngine.MeshCollider) roadObject.GetComponent(typeof( UnityEngine.MeshCollider )) == (UnityEngine.MeshCollider) null)) {
  addedCollider = (UnityEngine.MeshCollider) roadObject.AddComponent(typeof( UnityEngine.MeshCollider ));

  addedCollider.sharedMesh = meshFilter.sharedMesh;
  }

  roadObject.layer = 30;

  // The finally block restores the layer and removes the added collider even when a step throws.
  try {
   // The order matters: the scan fills roadHeights, the indent stamp fills indentMask, and road
   // and indent heights go into the terrain. Only then does the surround stamp run, because it
   // skips cells that are road or indent.
   UnityEngine.Texture2D tex = OCDCQCOODD( meshFilter.sharedMesh, ref roadHeights );

   UnityEngine.Texture2D indentTex = ODCOOODCOD( tex, 0, ref roadHeights );

   OCCODCDCDC( tex, roadHeights );

   ODQQQDDQDQ( indentTex, roadHeights, indentMask, ref spareMap );

   // The returned surround texture is not kept; the call is made for the surroundMask and
   // surroundAlpha it fills.
   ODCOOODCOD( tex, 1, ref roadHeights );

   OQDCQQDCOQ.ODQCOOOODQ( tex, surroundMask, spareMap, surroundAlpha, mapWidth, mapHeight, accuracy, surroundRange, terrainData );

   if (removeTrees) {
   OCCDOQQOOO.OCODQOOOOQ( ref terrainData, indentMask, surroundMask, mapWidth, mapHeight, accuracy );
   }

   if (removeDetail) {
   OQCCDOODDD.OCDCDQDQQD( ref terrainData, indentMask, surroundMask );
   }
  } finally {
  roadObject.layer = roadLayer;

   if ((addedCollider != (UnityEngine.MeshCollider) null)) {
   UnityEngine.Object.DestroyImmediate( addedCollider );
   }
  }
 }

 /// <summary>
 /// Casts one ray straight down for each work cell under the road's bounds, recording hit flags as
 /// alpha in the returned texture and hit heights in roadHeights. All five work arrays are
 /// reallocated at mapWidth by mapHeight, so each Process run starts from empty masks.
 /// </summary>
 public static UnityEngine.Texture2D OCDCQCOODD ( UnityEngine.Mesh mesh, ref float[,] heighData ) {
  UnityEngine.Bounds bounds = mesh.bounds;

 mapWidth = accuracy * heightmapWidth;

 mapHeight = accuracy * heightmapHeight;

  UnityEngine.Debug.Log(mapWidth + " " + mapHeight);

  roadHeights = new float[mapWidth, mapHeight];

  indentMask = new float[mapWidth, mapHeight];

  surroundMask = new float[mapWidth, mapHeight];

  spareMap = new float[mapWidth, mapHeight];

  surroundAlpha = new float[mapWidth, mapHeight];

  UnityEngine.Debug.Log(surroundAlpha.Length + " " + (mapWidth * mapHeight));

 // Metres per work cell; for example, 500 m over 513 × 2 = 1026 cells gives 0.487 m.
 float x = terrainData.size.x / (mapWidth * 1.0F);

 float z = terrainData.size.z / (mapHeight * 1.0F);

  float[] imageData = new float[mapWidth * mapHeight];

  for ( int i = 0; i < imageData.Length; i++ ) {
  imageData[i] = 0;
  }

 // The work cell under the centre of the mesh bounds, found from the object's position plus the
 // local bounds centre, measured from the terrain's corner.
 int beginx2 = (int) ( ( roadObject.transform.position.x + bounds.center.x - terrainPosX ) / x );

 int beginz2 = (int) ( ( roadObject.transform.position.z + bounds.center.z - terrainPosZ ) / z );

 int width = (int) ( bounds.size.x / x );

 int height = (int) ( bounds.size.z / z );

  List<EasyRoads3D.tPoint> pointList = new List<EasyRoads3D.tPoint>();

  // The grid spans the bounds' width and height in cells, centred on that cell; a 10 m road at 0.5
  // m per cell scans 20 columns, from begin − 10 to begin + 9.
  for ( int j = 0; j < height; j++ ) {
   for ( int i0 = 0; i0 < width; i0++ ) {
   EasyRoads3D.tPoint point2 = new EasyRoads3D.tPoint();

   point2.x = (int) ( beginx2 - width * 0.5F + i0 );

   point2.z = (int) ( beginz2 - height * 0.5F + j );

  pointList.Add( point2 );
   }
  }

 float ig = roadHeight / 100.0F;

 int p3 = 0;

 int y = 0;

  List<UnityEngine.Vector2> bpoints = new List<UnityEngine.Vector2>();

 int itups = 0;
 int iskips = 0;

  foreach ( EasyRoads3D.tPoint po in pointList ) {
   // Scan cells past the terrain's edges are skipped.
   if ( po.x >= 0 && po.x < mapWidth && po.z >= 0 && po.z < mapHeight ) {
   UnityEngine.RaycastHit hit2;

   UnityEngine.Vector3 p2;

    p2.x = terrainPosX + po.x * x;

    p2.y = 0.0F;

    p2.z = terrainPosZ + po.z * z;

    UnityEngine.LayerMask lm = (UnityEngine.LayerMask) 1073741824;

    // The ray starts at the top of the terrain's height range and runs its full height, so only
    // road surfaces inside that range are hit.
    p2.y = terrain.gameObject.transform.position.y + terrainData.size.y;

    float mdist = terrainData.size.y;

    if (UnityEngine.Physics.Raycast( p2, -UnityEngine.Vector3.up, out hit2, mdist, (int)(lm) )) {
     imageData[po.z * mapWidth + po.x] = 1;

     // The height is stored normalised after subtracting the terrain base and roadHeight in
     // metres: a hit at 12.5 m, with base 0, 50 cm and a 600 m range, gives (12.5 − 0.5) / 600 =
     // 0.02.
     roadHeights[po.x, po.z] = (hit2.point.y - terrain.gameObject.transform.position.y - ig) / terrainData.size.y;

     bpoints.Add( new UnityEngine.Vector2( po.x, po.z));

    itups = itups + 1;
    }

   p3 = p3 + 1;

   y = y + 1;
   } else {
   iskips = iskips + 1;
   }
  }

  roadPoints = bpoints.ToArray();

  int l1 = mapWidth;

  int l2 = mapHeight;

  y = 0;

  p3 = 0;

  UnityEngine.Texture2D tex = new UnityEngine.Texture2D(l1, l2, UnityEngine.TextureFormat.ARGB32, false);

 int ilay;

 int jlay;

 UnityEngine.Color oColor;

  // Pixel (jlay, ilay) takes imageData[ilay × mapWidth + jlay], the z × mapWidth + x slot the scan
  // wrote, so each pixel's alpha carries that cell's hit flag.
  for ( ilay = 0; ilay < l1; ilay++ ) {
   for ( jlay = 0; jlay < l2; jlay++ ) {
   oColor.r = 0.0F;

   oColor.g = 0.0F;

   oColor.b = 0.0F;

   oColor.a = imageData[ilay * l1 + jlay];

    if ((ilay > 0 && ilay < l1)) {
    y = ilay;
    } else {
    y = ilay;
    }

    if ((jlay > 0 && jlay < l1)) {
    p3 = jlay;
    } else {
    p3 = jlay;
    }

   tex.SetPixel( p3, y, oColor);
   }
  }

  return tex;
 }

 /// <summary>
 /// Stamps a square around every road pixel whose alpha is above 0.5. Type 0 marks indent cells
 /// through OCCCQDCQQO, and type 1 spreads surround alpha through OQOCQDOQCD with an alpha table
 /// from ODOQDDCOQD.OCQCCQCODC. It returns the applied stamp texture, and the masks stay in the
 /// static arrays.
 /// </summary>
 public static UnityEngine.Texture2D ODCOOODCOD ( UnityEngine.Texture2D sourceTex, int aType, ref float[,] myHeightData ) {
  int startInt = 0;

  if (aType == 0) {
  // The distance is converted to a whole number of work-map cells, accuracy to a heightmap cell.
  // For example, 5 m / 0.977 m at accuracy 1 rounds up to 6, which gives a 13-cell stamp and an
  // indentRange of 8.
  startInt = UnityEngine.Mathf.RoundToInt( UnityEngine.Mathf.Ceil( indentDistance * accuracy / cellSizeX ) );

  indentRange = startInt + 2;
  } else {
  startInt = UnityEngine.Mathf.RoundToInt( UnityEngine.Mathf.Ceil( surroundingDistance * accuracy / cellSizeX ) );

  surroundRange = startInt + 2;
  }

 // Passing startInt + 1 as the offset makes the stamp reach from startInt + 1 cells below the
 // centre to startInt − 1 above; with a startInt of 6, that is iPos − 7 to iPos + 5.
 int cellSize = (2 * startInt) + 1;

  float[,] alphaArray = null;

  if (aType == 1) {
  alphaArray = ODOQDDCOQD.OCQCCQCODC( cellSize );
  }

  UnityEngine.Texture2D texNew = new UnityEngine.Texture2D(sourceTex.width, sourceTex.height, UnityEngine.TextureFormat.ARGB32, false);

  indentMap = new float[sourceTex.width, sourceTex.height];

  for ( int i = 0; i < sourceTex.width; i++ ) {
   for ( int j = 0; j < sourceTex.height; j++ ) {
   UnityEngine.Color oColor;

   float h;

    oColor = sourceTex.GetPixel( i, j );

   h = myHeightData[i, j];

    if ((oColor.a > 0.5)) {
     if (aType == 0) {
     OCCCQDCQQO( i, j, startInt + 1, cellSize, texNew );
     } else {
     OQOCQDOQCD( i, j, startInt + 1, alphaArray, cellSize, texNew );
     }
    }
   }
  }

  texNew.Apply();

  return texNew;
 }

 /// <summary>
 /// Sets every in-bounds cell of the size × size square to 1 in the texture, indentMap and
 /// indentMask; cells past the map's edges are skipped.
 /// </summary>
 public static void OCCCQDCQQO ( int iPos, int jPos, int startInt, int size, UnityEngine.Texture2D tex ) {
 int count = 0;

 UnityEngine.Color setColorTo = new UnityEngine.Color(0.0F, 0.0F, 0.0F, 1.0F);

  for ( int i = 0; i < size; i++ ) {
   for ( int j = 0; j < size; j++ ) {
    if ((iPos - startInt + i + 1 >= 0 && jPos - startInt + j + 1 >= 0 && iPos - startInt + i < tex.width && jPos - startInt + j < tex.height)) {
    int x = iPos - startInt + i;

    int z = jPos - startInt + j;

     if ((x >= 0 && x < tex.width && z >= 0 && z < tex.height)) {
     tex.SetPixel( x, z, setColorTo);

     indentMap[x, z] = 1.0F;

     indentMask[x, z] = 1.0F;
     }
    }

   count = count + 1;
   }
  }
 }

 /// <summary>
 /// Keeps, for each cell, the largest alpha any stamp gives it, so where stamps from neighbouring
 /// road cells overlap, the highest value stays. Cells that hold a road height or an indent mark
 /// are never marked as surround.
 /// </summary>
 public static void OQOCQDOQCD ( int iPos, int jPos, int startInt, float[,] alphaArray, int size, UnityEngine.Texture2D tex ) {
  int count = 0;

  UnityEngine.Color setColorTo = new UnityEngine.Color(0.0F, 0.0F, 0.0F, 1.0F);

 float imageAlpha = 0.0F;

  for ( int i = 0; i < size; i++ ) {
   for ( int j = 0; j < size; j++ ) {
    if ((iPos - startInt + i + 1 >= 0 && jPos - startInt + j + 1 >= 0 && iPos - startInt + i < tex.width && jPos - startInt + j < tex.height)) {
    int x = iPos - startInt + i;

    int z = jPos - startInt + j;

    // alphaArray is indexed by the offset within the stamp, so it must be at least size × size.
    float alphaVal = alphaArray[i, j];

     if ((x >= 0 && x < mapWidth && z >= 0 && z < mapHeight)) {
      if (surroundAlpha.Length > x * z) {
       try {
       imageAlpha = surroundAlpha[x, z];
       } catch {
        Debug.Log(x + " " + mapWidth + " " + z + " " + mapHeight + " " + surroundAlpha.Length + " " + x + " " + z);
       }

       if ((alphaVal > imageAlpha) && (roadHeights[x, z] == 0.0F) && (indentMask[x, z] == 0.0F)) {
       surroundMask[x, z] = 1.0F;

       surroundAlpha[x, z] = alphaVal;
       }
      }
     }
    }

   count = count + 1;
   }
  }
 }

 /// <summary>
 /// Copies each nonzero road height into the heightmap cell it falls in, the work index divided by
 /// accuracy. With accuracy 2, work cells 4 and 5 both land on heightmap cell 2, and the last
 /// nonzero one in loop order wins. GetHeights returns an array indexed [z, x], hence the swapped
 /// indices.
 /// </summary>
 public static void OCCODCDCDC ( UnityEngine.Texture2D tex, float[,] heights ) {
  float[,] heightmap = terrainData.GetHeights(0, 0, terrainData.heightmapHeight, terrainData.heightmapWidth);

   for ( int a0 = 0; a0 < mapWidth; a0++ ) {
    for ( int a1 = 0; a1 < mapHeight; a1++ ) {
     if ((heights[a0, a1] != 0.0F)) {
      heightmap[a1 / accuracy, a0 / accuracy] = heights[a0, a1];
     }
    }
   }

   terrainData.SetHeights(0, 0, heightmap);
 }

 /// <summary>
 /// Gives each indent cell a height from OOQQQCOQDO.OCOCCOCDDO, which is passed roadHeights and
 /// indentRange; a return of -1 leaves the cell alone. The heightmap is read fresh, so road heights
 /// written by OCCODCDCDC stay wherever no indent height replaces them.
 /// </summary>
 public static void ODQQQDDQDQ ( UnityEngine.Texture2D tex, float[,] heights, float[,] mask, ref float[,] result ) {
  float[,] heightmap = terrainData.GetHeights(0, 0, terrainData.heightmapHeight, terrainData.heightmapWidth);

 float calculatedHeight = 0.0F;

  for ( int a0 = 0; a0 < mapWidth; a0++ ) {
   for ( int a1 = 0; a1 < mapHeight; a1++ ) {
    if ((mask[a0, a1] != 0.0F)) {
    calculatedHeight = OOQQQCOQDO.OCOCCOCDDO( a0, a1, heights, indentRange );

     if ((calculatedHeight != -1)) {
     heightmap[a1 / accuracy, a0 / accuracy] = calculatedHeight;

     result[a0, a1] = calculatedHeight;
     }
    }
   }
  }

  terrainData.SetHeights(0, 0, heightmap);
 }
}
}
