/*
 * Runs an editor panel for defining side objects. Their settings are stored as ODODDQQO records in
 * sideObjects, with a parallel array of display names in roadObjects. All state is static: Init
 * loads the records and fills the option arrays, and DrawGUI then runs once per GUI pass. DrawGUI
 * moves values between the static fields and the selected record, using InitObject to copy record
 * into fields and UpdateObjectParams to copy fields into record, whenever the selection changes or
 * an action button is pressed. Import, geometry editing, scene updates and saving are reported
 * back to the caller through ref parameters and a returnType code; creating, duplicating and
 * deleting change the lists here, and SaveObjects writes pipe-separated text. Helpers convert node
 * lists to and from text, instantiate stored objects along a road, and list water materials and
 * scripts found at fixed asset paths.
 */
using UnityEngine;
using UnityEditor;
using System.IO;
using System.Collections.Generic;
using EasyRoads3D;
using EasyRoads3DEditor;
using System.Text;
using System;

namespace EasyRoads3DEditor
{
    /// <summary>
    /// Every caller shares one editing session through these static fields, which form the working
    /// copy of the selected record and reach it only through UpdateObjectParams.
    /// </summary>
    public class SideObjectEditor {
        /// <summary>
        /// Holds the name typed in the create or duplicate dialog. AddObject and DuplicateObject
        /// clear it on success, and Delete resets it to the first default name when the list
        /// empties.
        /// </summary>
        public static string objectname = "Side Object 1";
        public static string objectid = "";
        /// <summary>
        /// Index into both roadObjects and sideObjects. During a create or duplicate dialog it
        /// points at the extra last roadObjects slot, which has no record yet.
        /// </summary>
        public static int selectedObject = 0;
        /// <summary>
        /// 0 shows the imported mesh controls and 1 the procedural controls, in the order of
        /// objectTypes.
        /// </summary>
        public static int objectType = 0;
        /// <summary>
        /// Index into objectPositions. Only value 2 shows the sideways, face distance, alignment
        /// and connection object fields in the procedural branch.
        /// </summary>
        public static int objectPosition = 2;
        public static int selectedRotation = 0;
        public static int uvType = 0;
        public static float splinePosition = 0;
        /// <summary>
        /// Stored records, one per name in roadObjects at the same index; Delete removes from both
        /// at the same index to keep them aligned.
        /// </summary>
        public static List<ODODDQQO> sideObjects = new List<ODODDQQO>();
        public static float sidewaysOffset = 0;
        public static float density = 1f;
        public static bool randomObjects = false;
        public static int childOrder = 0;
        /// <summary>
        /// 0 means no terrain tree. Any higher value loads m_go through OQDOCCDCDD.OOCQQOOQCQ and
        /// disables the child order, alignment and combining controls.
        /// </summary>
        public static int terrainTree = 0;
        public static bool markerActive = true;
        /// <summary>
        /// Carries nodes into a duplicate: the Duplicate button fills it from the source record
        /// before the name dialog, and DuplicateObject copies it into the new record.
        /// </summary>
        public static List<Vector2> nodeList = new List<Vector2>();
        public static float minScale = 0.98f;
        public static float maxScale = 1.02f;
        public static int selectedYRotation = 0;
        /// <summary>
        /// -1 means not yet counted, and DrawGUI then calls GetChildCount on its next pass.
        /// SetDefaults sets 0 instead, which keeps the Prefab Childs popup disabled without a
        /// recount.
        /// </summary>
        public static int childCount = -1;
        /// <summary>
        /// False until the first InitObject after Init, so that first call skips GetChildCount and
        /// leaves the count to DrawGUI's -1 check.
        /// </summary>
        public static bool initDone = false;
        public static float xPosition = 0;
        public static float yPosition = 0;
        /// <summary>
        /// Sideways value in effect at the previous Update Scene; the button handler takes the new
        /// value only after the record has been written.
        /// </summary>
        public static float oldSidwaysDistance = 0;
        /// <summary>
        /// Index into sidewaysDistanceUpdateStrings. Create and Duplicate preset 1, and Save
        /// Objects forces 0 before storing.
        /// </summary>
        public static int sidewaysDistanceUpdate = 0;
        public static bool optionFlag = false;
        /// <summary>
        /// When false, the next pass in which GUI.changed is seen does not set hasChanges, and that
        /// pass sets it back to true. InitObject, SetDefaults and DuplicateObject clear it, so
        /// switching or reloading an object is not counted as an edit.
        /// </summary>
        private static bool trackChanges = true;
        public static int collider = 0;

        public static Vector3 scroll; 
        public static GUISkin er3dSkin;
        public static GUISkin originalSkin;
        public static GameObject m_go;
        public static Material m_tex;
        /// <summary>
        /// Display names for the selection popup. Besides mirroring sideObjects, it can hold a
        /// single "none" entry when nothing is stored, or one trailing entry ("..." or the copy
        /// name) while a dialog is open.
        /// </summary>
        public static string[] roadObjects;
        public static string[] terrainTrees;
        public static string[] objectTypes;
        public static float objectDistance;
        public static string[] objectPositions;
        public static string[] rotationOptions;
        /// <summary>
        /// While set, the create panel replaces the editing controls, and the selection row and
        /// bottom buttons are disabled; AddObject clears it.
        /// </summary>
        public static bool newObjectFlag;
        /// <summary>
        /// While set, the rename panel for a copy is shown with the same disabling as
        /// newObjectFlag; DuplicateObject clears it.
        /// </summary>
        public static bool duplicateObjectFlag;
        public static GameObject m_Startgo, m_Endgo;
        public static bool align;
        public static bool weld;
        public static bool combine;
        public static bool combineObjects;
        public static string[] childOrderStrings;
        public static TreePrototype[] prototypes;
        public static string[] rotationStrings;
        public static string[] sidewaysDistanceUpdateStrings;
        private static bool nameConfirmed;
        /// <summary>
        /// Enables Update Scene together with a closed dialog. Set at the end of DrawGUI from
        /// GUI.changed; cleared by Update Scene and InitObject.
        /// </summary>
        private static bool hasChanges;
        /// <summary>
        /// Set when a create or duplicate dialog starts and cleared when AddObject or
        /// DuplicateObject closes it, or in InitObject. While it is true, Update Scene stays
        /// disabled.
        /// </summary>
        private static bool dialogOpen; 
        /// <summary>
        /// Text that UndoPreview passes back through the same log call SaveObjects uses.
        /// </summary>
        public static string logBackup;

        //-------------------------------------------------------------
        //initalize
        //-------------------------------------------------------------
        public static void Init()
        {
            selectedObject = 0;
            childCount = -1;
            initDone = false;
            // LoadData rebuilds sideObjects and, when it got a reader, also roadObjects.
            LoadData(0); //get data file
            // With records, the first one is loaded into the fields; with none, the create panel
            // is shown on the first draw.
            if (sideObjects.Count > 0)
            {
                InitObject();
            }
            else
            {
                newObjectFlag = true;
            }
            // LoadData leaves roadObjects untouched when no reader came back. If it is still null,
            // the single "none" entry marks the empty list, and DrawGUI's check on roadObjects[0]
            // shows the create panel.
            if (roadObjects == null)
            {
                roadObjects = new string[1];
                roadObjects[0] = "none";
            }
            objectTypes = new string[2];
            objectTypes[0] = "Imported Mesh Object";
            objectTypes[1] = "Procedural Mesh Object";
            objectPositions = new string[4];
            objectPositions[0] = "Clamp Left";
            objectPositions[1] = "Clamp Right";
            objectPositions[2] = "Spline Controller";
            rotationOptions = new string[3];
            rotationOptions[0] = "Follow Road";
            rotationOptions[1] = "Fixed";
            rotationOptions[2] = "Random";
            // selectedYRotation stores an index into this array, and InitObject parses it back
            // from the record's align text.
            rotationStrings = new string[4];
            rotationStrings[0] = "None";
            rotationStrings[1] = "Terrain Normal";
            rotationStrings[2] = "Path Forward";
            rotationStrings[3] = "Path Sideways";
            childOrderStrings = new string[3];
            childOrderStrings[0] = "All";
            childOrderStrings[1] = "Child sequence";
            childOrderStrings[2] = "Random";
            // The order matters because sidewaysDistanceUpdate stores the index: 0 means no
            // update, 1 updates all markers, 2 only those with the previous default.
            sidewaysDistanceUpdateStrings = new string[3] {
                "Do not update exisiting EasyRoads3D objects",
                "Update all markers in all EasyRoads3D objects",
                "Only update markers with the previous default Sideways Distance value applied" };
        }

        //unity version returns for plugin project
        public static void DrawGUI(ref string strVar, ref int intVar, ref GameObject goVar, ref ODODDQQO soVar, ref string[] strArr, ref List<ODODDQQO> sosArr, ref int returnType)
        {
            // Reset on each pass so 0 means nothing happened. A button below may set 1 (import), 2
            // (edit geometry), 3 (update scene) or 4 (save), filling the ref values that go with
            // it.
            returnType = 0;
            // The skin is loaded only once. That first pass also records the skin in use as
            // originalSkin, which is put back before the area opens.
            if (er3dSkin == null)
            {
                originalSkin = GUI.skin;
                er3dSkin = (GUISkin)Resources.Load("ER3DSkin", typeof(GUISkin));
            }

            // Init sets -1, so the children of the loaded prefab are counted on the first draw.
            if (childCount == -1)
            {
                GetChildCount();
            }

            GUILayout.Space(18);
            string ebBG = "";
            // The box draws the panel background; the negative space then moves the following
            // layout back up over it, and controls go into a fixed-size area.
            GUILayout.Box(ebBG, GUILayout.MinWidth(540), GUILayout.MaxWidth(5400), GUILayout.Height(340));

            GUILayout.Space(-230);
            GUI.skin = originalSkin;
            GUILayout.BeginArea(new Rect(5, 5, 550, 430));

            //Object selection
            if (newObjectFlag || duplicateObjectFlag)
            {
                // During a dialog the selection row is disabled, so the trailing slot cannot be
                // left before a record exists for it. GUI.enabled comes back on after the row.
                GUI.enabled = false;
            }
            // The old index is kept so edits can be saved into the record that is being left.
            int soIndex = selectedObject;
            EditorGUILayout.BeginHorizontal();
            GUILayout.Space(5);
            GUILayout.Label(new GUIContent(" Selected Object", ""), EditorStyles.label, GUILayout.Width(100));
            selectedObject = EditorGUILayout.Popup(selectedObject, roadObjects, EditorStyles.toolbarPopup, GUILayout.Width(115));

            // The order is save then load: UpdateObjectParams writes the fields into the previous
            // record, and only then does InitObject overwrite the fields from the new one.
            // Reversed, unsaved edits would be lost. InitObject also clears trackChanges, so this
            // popup change is not counted as an edit.
            if (soIndex != selectedObject)
            {
                UpdateObjectParams(soIndex);
                InitObject();
            }

            GUILayout.Space(2);
            if (GUILayout.Button("Create New Object", EditorStyles.toolbarButton, GUILayout.Width(110)))
            {
                // The current record is saved before SetDefaults resets the fields. "..." is
                // appended to roadObjects only, and sideObjects gets its record in AddObject, so
                // until then the last index has no record. Example: {A, B} becomes {A, B, ...}
                // with selectedObject 2.
                UpdateObjectParams(selectedObject);
                List<string> soName = new List<string>();
                for (int i = 0; i < roadObjects.Length; i++)
                {
                    soName.Add(roadObjects[i]);
                }
                soName.Add("...");
                roadObjects = soName.ToArray();
                selectedObject = roadObjects.Length - 1;
                newObjectFlag = true;
                
                dialogOpen = true; //create new dialog
                SetDefaults();
                // Set after SetDefaults, because SetDefaults sets it to 0.
                sidewaysDistanceUpdate = 1;
            }

            GUILayout.Space(2);
            if (GUILayout.Button("Duplicate Object", EditorStyles.toolbarButton, GUILayout.Width(100)))
            {
                // Unlike Create, the fields are not reset, so the copy is shown and later stored
                // with the source's settings. Only the nodes travel through nodeList, which is
                // cleared first so they replace earlier content. Example: "Rail" at index 1 of
                // {Fence, Rail} gives {Fence, Rail, Rail copy}, with selectedObject 2 and the name
                // field prefilled.
                UpdateObjectParams(selectedObject);
                ODODDQQO soo = sideObjects[selectedObject];
                List<string> soName = new List<string>();
                for (int i = 0; i < roadObjects.Length; i++)
                {
                    soName.Add(roadObjects[i]);
                }
                objectname = roadObjects[selectedObject] + " copy";
                soName.Add(objectname);
                roadObjects = soName.ToArray();
                selectedObject = roadObjects.Length - 1;
                nodeList.Clear();
                nodeList.AddRange(soo.nodeList);
                dialogOpen = true;
                duplicateObjectFlag = true;
                sidewaysDistanceUpdate = 1;
            }


            //import objects
            GUILayout.Space(2);
            if (GUILayout.Button("Import Objects", EditorStyles.toolbarButton, GUILayout.Width(100)))
            {
                // The panel filters on the er3dObjects extension, the same one ExportObjects
                // writes. A cancelled panel returns an empty path, which File.Exists rejects.
                string path = EditorUtility.OpenFilePanel("Select Source Side Object File", "", "er3dObjects");
                if (File.Exists(path))
                {
                    List<ODODDQQO> sos = new List<ODODDQQO>();
                    List<string> namesIni = new List<string>();

                    using (StreamReader sr = File.OpenText(path))
                    {
                        // Parsed with the flag false, whereas LoadData passes true. Nothing is
                        // merged into sideObjects here.
                        sos = ODDOOCQDQQ.OOCDDCOQOC(sr,false);
                    }

                    bool readOK = true;

                    for (int i = 0; i < sos.Count; i++)
                    {
                        ODODDQQO so = sos[i];
                        namesIni.Add(so.name);
                    }

                    if (!readOK)
                    {
                        EditorUtility.DisplayDialog("Error", "Unrecognized file format", "Close");
                    }
                    else
                    {
                        // The imported names, their count and the parsed records go back to the
                        // caller with returnType 1; this method does not add them to sideObjects.
                        strArr = namesIni.ToArray();
                        intVar = namesIni.Count;
                        sosArr = sos;
                        returnType = 1;
                    }
                }
            }


            EditorGUILayout.EndHorizontal();
            GUI.enabled = true;
            EditorGUILayout.Space();

            GUILayout.BeginArea (new Rect (50, 40, 480, 430));
            // The create panel shows both when nothing is stored and while a new-object dialog is
            // open.
            if (roadObjects[0] == "none" || newObjectFlag)
            {
                GUILayout.Label("Start by creating a new side object!");
                EditorGUILayout.Space ();
                EditorGUILayout.BeginHorizontal ();
                GUILayout.Label ("Object name", GUILayout.Width(85));
                objectname = GUILayout.TextField(objectname, GUILayout.Width(150));
                EditorGUILayout.EndHorizontal ();

                // markerActive reaches the new record only later, when UpdateObjectParams runs for
                // its index.
                markerActive = GUILayout.Toggle(markerActive, "     Default marker state for this side object is active", GUILayout.Width(425));

                EditorGUILayout.Space();
                if (GUILayout.Button("Continue", GUILayout.Width(125)))
                {
                    // AddObject returns without change for an empty or already used name, so the
                    // dialog stays open.
                    AddObject(objectname);
                }
            }
            else if (duplicateObjectFlag)
            {
                GUILayout.Label("Enter a new name for the duplicated object");
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("Object name", GUILayout.Width(75));
                objectname = GUILayout.TextField(objectname, GUILayout.Width(150));

                if (GUILayout.Button("Continue", GUILayout.Width(125)))
                {
                    // Same rule as AddObject: an empty or taken name leaves the rename dialog
                    // open.
                    DuplicateObject(objectname);
                }

                EditorGUILayout.EndHorizontal();
            }
            else
            { 

            EditorGUILayout.BeginHorizontal();
            GUILayout.Label("Object name", GUILayout.Width(125));
            // Edits the name in roadObjects. UpdateObjectParams stores it in the ODODDQQO.
            roadObjects[selectedObject] = GUILayout.TextField(roadObjects[selectedObject], GUILayout.Width(150));
            EditorGUILayout.EndHorizontal();
            EditorGUILayout.BeginHorizontal();
            GUILayout.Label("Object Type", GUILayout.Width(125));
            objectType = EditorGUILayout.Popup(objectType, objectTypes, EditorStyles.toolbarPopup, GUILayout.Width(150));
            GUILayout.Space(5);
            // Edit Geometry syncs the record first so the caller gets current values, then returns
            // the name, index, start asset and record with returnType 2.
            if (objectType == 1)
            {
                if (GUILayout.Button("Edit Geometry", EditorStyles.toolbarButton, GUILayout.Width(125)))
                {
                    UpdateObjectParams(selectedObject);
                    ODODDQQO soo = sideObjects[selectedObject];
                    strVar = roadObjects[selectedObject];
                    intVar = selectedObject;
                    goVar = m_Startgo;
                    soVar = soo;
                    returnType = 2;
                }
            }
            EditorGUILayout.EndHorizontal();

                // UpdateObjectParams stores these two assets by GUID in ODCQCOODDO and OCQQDQCQOO.
                if (objectType == 1)
                {
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label("  Start Asset", GUILayout.Width(125));
                    m_Startgo = (GameObject)EditorGUILayout.ObjectField(m_Startgo, typeof(GameObject), false, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label("  End Asset", GUILayout.Width(125));
                    m_Endgo = (GameObject)EditorGUILayout.ObjectField(m_Endgo, typeof(GameObject), false, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();
                }

            EditorGUILayout.Space();

                if (objectType == 0)
                {
                    // The previous prefab is kept so a new pick triggers a recount of its children
                    // for the Prefab Childs control.
                    GameObject go = m_go;
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label("Object", GUILayout.Width(125));
                    m_go = (GameObject)EditorGUILayout.ObjectField(m_go, typeof(GameObject), false, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();

                    if (go != m_go)
                    {
                        GetChildCount();
                    }

                    GUILayout.Space(5);
                    if (terrainTrees != null)
                    {
                        int oldTree = terrainTree;
                        EditorGUILayout.BeginHorizontal();
                        GUILayout.Label(new GUIContent("   Terrain Vegetation", "Select a tree added to the terrain vegetation data as a side object and add them to the terrain vegetation data afterwards"), EditorStyles.label, GUILayout.Width(125));
                        terrainTree = EditorGUILayout.Popup(terrainTree, terrainTrees, EditorStyles.toolbarPopup, GUILayout.Width(150));
                        EditorGUILayout.EndHorizontal();
                        // Index 0 clears the prefab. Any other index replaces m_go with what
                        // OQDOCCDCDD.OOCQQOOQCQ returns for that index, overriding a prefab picked
                        // by hand.
                        if (oldTree != terrainTree)
                        {
                            if (terrainTree == 0)
                            {
                                m_go = null;
                            }
                            else
                            {
                                m_go = OQDOCCDCDD.OOCQQOOQCQ(terrainTree);
                            }
                        }
                        GUILayout.Space(5);
                    }

                    // A terrain tree shows a min/max scale range on 0..2 and forces combining and
                    // align off. GUI.enabled stays false through the Prefab Childs popup and is
                    // restored only after it.
                    if (terrainTree > 0)
                    {
                        EditorGUILayout.BeginHorizontal();
                        GUILayout.Label(new GUIContent("   Vegetation Scale", "Use this to set the minimum and maximum scale. The scale for each tree will be random value between the two."), EditorStyles.label, GUILayout.Width(125));
                        EditorGUILayout.MinMaxSlider(ref minScale, ref maxScale, 0, 2, GUILayout.Width(150));
                        EditorGUILayout.EndHorizontal();
                        GUI.enabled = false;
                        combineObjects = false;
                        align = false;
                    }

                    // With fewer than two children there is nothing to order, so the popup is
                    // disabled; this also covers the 0 that SetDefaults sets.
                    if (childCount < 2)
                    {
                        GUI.enabled = false;
                    }
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("   Prefab Childs", "Here you can choose how prefabs with multiple childs objects should be hanfled per instance"), GUILayout.Width(125));
                    childOrder = EditorGUILayout.Popup(childOrder, childOrderStrings, EditorStyles.toolbarPopup, GUILayout.Width(150));

                    EditorGUILayout.EndHorizontal();
                    GUI.enabled = true;

                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Distance","Distance in metres between objects"), GUILayout.Width(125));
                    objectDistance = EditorGUILayout.FloatField(objectDistance, EditorStyles.textField, GUILayout.Width(50));
                    GUILayout.Label("m", EditorStyles.label, GUILayout.Width(75));
                    EditorGUILayout.EndHorizontal();
                    // Clamped after the field is read, so a typed 0.5 or a negative value is shown
                    // and stored as 1.
                    if (objectDistance < 1) { objectDistance = 1; }

                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Y-axis Rotation","The rotation angle of the object on the y-axis"), GUILayout.Width(125));
                    selectedRotation = EditorGUILayout.Popup(selectedRotation, rotationOptions, EditorStyles.toolbarPopup, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();

                    //distance from controller
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Sideways Position","The default spline node distance in metres sideways of the road for each marker"), GUILayout.Width(125));
                    // The slider limits the value to -50..50 m here, while the procedural branch
                    // edits the same value in an unbounded float field.
                    splinePosition = EditorGUILayout.Slider(splinePosition, -50f, 50f, GUILayout.Width(225));
                    GUILayout.Label("m", EditorStyles.label, GUILayout.Width(15));
                    sidewaysDistanceUpdate = EditorGUILayout.Popup(sidewaysDistanceUpdate, sidewaysDistanceUpdateStrings, EditorStyles.toolbarPopup, GUILayout.Width(95));
                    EditorGUILayout.EndHorizontal();
                    

                    //Density
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Density","Use this to add variation along the path"), GUILayout.Width(125));
                    density = EditorGUILayout.Slider(density, 0, 1, GUILayout.Width(225));
                    EditorGUILayout.EndHorizontal();

                    //Maximum offset
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Maximum offset","This randomly moves objects sideways within the chosen distance (m)"), GUILayout.Width(125));
                    sidewaysOffset = EditorGUILayout.Slider(sidewaysOffset, 0, 10, GUILayout.Width(225));
                    GUILayout.Label("m", EditorStyles.label, GUILayout.Width(75));
                    EditorGUILayout.EndHorizontal();

                    //Override alignment
                    if (terrainTree > 0)
                    {
                        GUI.enabled = false;
                    }
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Align with Terrain", "This controls the x, z rotation of the side objects"), GUILayout.Width(125));
                    selectedYRotation = EditorGUILayout.Popup(selectedYRotation, rotationStrings, EditorStyles.toolbarPopup, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();

                    // Combining is offered only once a prefab is set.
                    if (m_go != null)
                    {
                        GUILayout.Space(15);
                        combineObjects = GUILayout.Toggle(combineObjects, "  Combine instantiated objects", GUILayout.Width(250));
                        GUILayout.Space(-20);
                    }
                    GUI.enabled = true;
                }
                else
                {
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label(new GUIContent("Controller", "The position relative to the road"), GUILayout.Width(125));
                    objectPosition = EditorGUILayout.Popup(objectPosition, objectPositions, EditorStyles.toolbarPopup, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();
                    GUILayout.Space(2);

                    // Only the Spline Controller choice, index 2, shows the sideways, face
                    // distance, alignment and connection fields; the clamp choices show none of
                    // them.
                    if (objectPosition == 2)
                    {
                        EditorGUILayout.BeginHorizontal();
                        GUILayout.Label(new GUIContent("Distance Sideways","The default spline node distance in metres sideways of the road for each marker"), GUILayout.Width(155));
                        splinePosition = EditorGUILayout.FloatField(splinePosition, EditorStyles.textField, GUILayout.Width(100));
                        GUILayout.Label("m", EditorStyles.label, GUILayout.Width(15));
                        sidewaysDistanceUpdate = EditorGUILayout.Popup(sidewaysDistanceUpdate, sidewaysDistanceUpdateStrings, EditorStyles.toolbarPopup, GUILayout.Width(150));
                        EditorGUILayout.EndHorizontal();

                        EditorGUILayout.BeginHorizontal();
                        GUILayout.Label(new GUIContent("Face Distance","Distance in metres between objects"), GUILayout.Width(155));
                        objectDistance = EditorGUILayout.FloatField(objectDistance, GUILayout.Width(100));
                        GUILayout.Label("m", EditorStyles.label, GUILayout.Width(75));
                        EditorGUILayout.EndHorizontal();
                        // Same lower bound of 1 m as in the mesh branch.
                        if (objectDistance < 1) { objectDistance = 1; }

                        //Override alignment
                        EditorGUILayout.BeginHorizontal();
                        GUILayout.Label(new GUIContent("Align with Terrain", "This controls the x, z rotation of the side objects"), GUILayout.Width(125));
                        selectedYRotation = EditorGUILayout.Popup(selectedYRotation, rotationStrings, EditorStyles.toolbarPopup, GUILayout.Width(150));
                        EditorGUILayout.EndHorizontal();
                        
                        //use an optional connection gameobject
                        EditorGUILayout.BeginHorizontal();
                        GUILayout.Label("Connection Object", GUILayout.Width(125));
                        // Here m_go serves as the optional connection object and is stored in the
                        // same GUID field as the imported mesh prefab.
                        m_go = (GameObject)EditorGUILayout.ObjectField(m_go, typeof(GameObject), false, GUILayout.Width(150));
                        GUILayout.Label("(optional)", EditorStyles.label, GUILayout.Width(125));
                        EditorGUILayout.EndHorizontal();
                    }
                    
                    EditorGUILayout.Space();
                    EditorGUILayout.BeginHorizontal();
                    GUILayout.Label("Material", GUILayout.Width(125));
                    m_tex = (Material)EditorGUILayout.ObjectField(m_tex, typeof(Material), false, GUILayout.Width(150));
                    EditorGUILayout.EndHorizontal();

                    GUILayout.Space(15);
                    // Combining is offered only when a start or end asset is set, and welding only
                    // while combining is on. Hidden toggles keep their values.
                    if (m_Startgo != null || m_Endgo != null)
                    {
                        combine = GUILayout.Toggle(combine, "  Combine procedural geometry and start / end objects", GUILayout.Width(425));
                        if (combine)
                        {
                            weld = GUILayout.Toggle(weld, "  Weld matching vertices of procedural geometry and start / end objects", GUILayout.Width(425));
                        }
                    }

                    if (m_go != null)
                    {
                        // Combining stays disabled while a terrain tree is selected.
                        if (terrainTree > 0)
                        {
                            GUI.enabled = false;
                        }
                        combineObjects = GUILayout.Toggle(combineObjects, "  Combine instantiated objects", GUILayout.Width(425));
                        GUI.enabled = true;
                    }
                }
            }
            GUILayout.EndArea ();

            // GUILayout areas do not advance the surrounding layout, so this space pushes the
            // bottom buttons below the nested area's content.
            GUILayout.Space(295);

            //disactivate button
            // Update Scene, Delete Object and Save Objects need a stored object selected.
            bool noStoredObject = newObjectFlag || duplicateObjectFlag || sideObjects.Count == 0;
            if (noStoredObject)
            {
                GUI.enabled = false;
            }

            EditorGUILayout.BeginHorizontal();
            GUILayout.Space(50);
            // Update Scene also needs an edit since the last sync and no open dialog. Afterwards
            // the enabled state returns to the stored-object rule for the other buttons.
            if(!hasChanges || dialogOpen){
                GUI.enabled = false;
            }
            if (GUILayout.Button("Update Scene", EditorStyles.toolbarButton, GUILayout.Width(100)))
            {
                // The record is saved and written while oldSidwaysDistance still holds the old
                // value, and only then does the field take the current sideways value. Example:
                // going from 0 m to 3 m writes sideways 3 with previous 0, and the field then
                // holds 3, so the next Update Scene writes 3 as previous.
                UpdateObjectParams(selectedObject);
                SaveObjects();
                oldSidwaysDistance = splinePosition;
                strVar = roadObjects[selectedObject];
                intVar = selectedObject;
                hasChanges = false;
                // returnType 3 passes the selected name and index to the caller.
                returnType = 3;
            }
            GUI.enabled = !noStoredObject;

            GUILayout.Space(205);
            // Record and name are removed at the same index so both lists stay aligned. Example:
            // deleting B from {A, B, C} leaves {A, C}, with selectedObject back at 0.
            if (GUILayout.Button("Delete Object", EditorStyles.toolbarButton, GUILayout.Width(125)))
            {
                if (EditorUtility.DisplayDialog("Delete Object", "Are you sure you would you like to delete this object?", "yes", "no"))
                {
                    sideObjects.RemoveAt(selectedObject);
                    List<string> soName = new List<string>();
                    for (int i = 0; i < roadObjects.Length; i++)
                    {
                        if (i != selectedObject)
                        {
                            soName.Add(roadObjects[i]);
                        }
                    }
                    roadObjects = soName.ToArray();
                    // An emptied list returns to the single "none" entry and the create panel, and
                    // the sideobjectsLog.er3dObjects file under the working directory is deleted.
                    if (roadObjects.Length == 0)
                    {
                        roadObjects = new string[1];
                        roadObjects[0] = "none";
                        objectname = "Side Object 1";
                        newObjectFlag = true;
                        if (File.Exists(Directory.GetCurrentDirectory() + "/EasyRoads3D/sideobjectsLog.er3dObjects"))
                        {
                            File.Delete(Directory.GetCurrentDirectory() + "/EasyRoads3D/sideobjectsLog.er3dObjects");
                        }
                    }
                    // The selection resets to the first record, or the fields reset to defaults
                    // when no record remains.
                    selectedObject = 0;
                    if (sideObjects.Count > 0)
                    {
                        InitObject();
                    }
                    else
                    {
                        SetDefaults();
                    }
                }
            }
            GUILayout.Space(26);
            EditorGUILayout.EndHorizontal();
            GUILayout.Space(28);

            EditorGUILayout.BeginHorizontal();
            GUILayout.Space(390);
            if (GUILayout.Button("Save Objects", EditorStyles.toolbarButton, GUILayout.Width(125)))
            {
                // Forced to 0 before the sync, so Save Objects always stores the selected record
                // with no sideways update pending. The caller then gets returnType 4 with
                // "destroy" in strVar.
                sidewaysDistanceUpdate = 0;
                UpdateObjectParams(selectedObject);
                SaveObjects();
                strVar = "destroy";
                returnType = 4;
            }
            // Ends the disabled span that began for the bottom buttons.
            GUI.enabled = true;
            
            GUILayout.Space(13);
            EditorGUILayout.EndHorizontal();

            // Runs at the end of each pass, after all controls, so a pass that called InitObject
            // or SetDefaults skips setting hasChanges once.
            if (GUI.changed)
            {
                //changes
                if (trackChanges) { hasChanges = true;  }
                trackChanges = true;
            }

            GUILayout.EndArea();
        }

        //-------------------------------------------------------------
        //child count
        //-------------------------------------------------------------
        public static void GetChildCount()
        {
            // With no prefab the count is left as it was, so a -1 stays -1.
            if (m_go != null)
            {
                childCount = m_go.transform.childCount;
            }
        }

        //-------------------------------------------------------------
        //add a new set of objects
        //-------------------------------------------------------------
        public static void AddObject(string n)
        {
            // An empty name is ignored without a message, and the dialog stays open.
            if (n == "")
            {
                return;
            }
            int i;
            // The loop stops before the last slot, which holds the entry being named, so the name
            // is compared only with stored names. With {A, B, ...}, "B" raises the alert and "C"
            // fills slot 2. With only {"none"}, nothing is compared and "none" itself is replaced.
            for (i = 0; i < roadObjects.Length - 1; i ++)
            {
                if (n == roadObjects[i])
                {
                    EditorUtility.DisplayDialog("Alert", "This side object name does already exist", "close");
                    return;
                }
            }
            roadObjects[roadObjects.Length-1] = n;
            ODODDQQO soo = new ODODDQQO();
            soo.name = n;
            // The integer overload of Random.Range excludes its maximum, so the id is an 8- or
            // 9-digit number kept as text.
            soo.id = UnityEngine.Random.Range(10000000,999999999).ToString();
            objectid = soo.id;
            // Appended last so its index equals the slot just named and selectedObject still
            // points at it. Its remaining settings are the type's initial values until
            // UpdateObjectParams runs for this index.
            sideObjects.Add(soo);
            objectname = "";
            newObjectFlag = false;
            // With the dialog closed, Update Scene can be enabled again after an edit.
            dialogOpen = false;
        }

        //-------------------------------------------------------------
        //copy set of objects
        //-------------------------------------------------------------
        public static void DuplicateObject(string n)
        {
            if (n == "")
            {
                return;
            }
            int i;
            // As in AddObject, the last slot holds the proposed copy name itself and is skipped in
            // the comparison.
            for (i = 0; i < roadObjects.Length - 1; i++)
            {
                if (n == roadObjects[i])
                {
                    EditorUtility.DisplayDialog("Alert", "This side object name does already exist", "close");
                    return;
                }
            }
            // If the names still begin with the "none" entry, the array is rebuilt holding only
            // the new name; otherwise the trailing copy slot gets the final name.
            if (roadObjects[0] == "none")
            {
                roadObjects = new string[1];
                roadObjects[0] = n;
            }
            else
            {
                roadObjects[roadObjects.Length - 1] = n;
            }
            ODODDQQO soo = new ODODDQQO();
            soo.name = n;
            soo.id = UnityEngine.Random.Range(10000000, 999999999).ToString();
            objectid = soo.id;
            // Only the name, a fresh id and the nodes are set here. The other settings reach the
            // copy from the still-loaded fields through UpdateObjectParams.
            soo.nodeList.AddRange(nodeList);
            sideObjects.Add(soo);
            objectname = "";
            duplicateObjectFlag = false;
            dialogOpen = false;
            // Clearing trackChanges keeps the next changed pass from setting hasChanges.
            trackChanges = false;
        }

        public static void DrawSelectedRoad()
        {
        }

        //-------------------------------------------------------------
        //save side objects
        //-------------------------------------------------------------
        public static void SaveObjects(string path = null)
        {
            // Writes every record in list order, one line each, with 34 fields joined by "|".
            // Fields 24 to 27 are asset paths resolved from the four GUIDs at save time; the other
            // fields hold record values. Field 12 is the NodesToString text, whose "/" and " "
            // separators do not clash with "|". Import Objects parses this extension back with
            // ODDOOCQDQQ.OOCDDCOQOC, so the field order is part of that format.
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            ODODDQQO soo;
            string pgo,psgo,pego,pmat;
            for (int i = 0; i < sideObjects.Count; i++)
            {
                soo = sideObjects[i];
                pgo = "";
                psgo = ""; 
                pego = "";
                pmat = ""; 

                // A path is resolved only for a GUID that is present, so an empty GUID leaves its
                // path field empty.
                if (soo.ODOQDCDDOD != "")
                {
                    pgo = AssetDatabase.GUIDToAssetPath(soo.ODOQDCDDOD);
                }
                if (soo.ODCQCOODDO != "")
                {
                    psgo = AssetDatabase.GUIDToAssetPath(soo.ODCQCOODDO);
                }
                if (soo.OCQQDQCQOO != "")
                {
                    pego = AssetDatabase.GUIDToAssetPath(soo.OCQQDQCQOO);
                }
                if (soo.textureGUID != "")
                {
                    pmat = AssetDatabase.GUIDToAssetPath(soo.textureGUID);
                }

                str.Append(soo.name + "|" + soo.id + "|" + soo.objectType.ToString() + "|" + soo.ODOQDCDDOD + "|" + soo.textureGUID + "|" + soo.m_distance + "|" + soo.uvx.ToString() + "|" + soo.uvy.ToString()+ "|" + soo.position.ToString()+"|"+ soo.splinePosition.ToString() + "|" + soo.selectedRotation.ToString() + "|" + NodesToString(soo.nodeList)+"|" + soo.ODCQCOODDO+"|"+ soo.OCQQDQCQOO + "|" + soo.align + "|" +soo.weld + "|" + soo.combine + "|" + soo.ODOQDOQQOQ + "|" + soo.uvType + "|" + soo.markerActive + "|" + soo.childOrder + "|" + soo.sidewaysOffset + "|" + soo.density + "|" + pgo + "|" + psgo + "|" + pego + "|" + pmat + "|" + soo.terrainTree + "|" + soo.minScale + "|" + soo.maxScale + "|" + soo.xPosition + "|" + soo.yPosition + "|" + soo.oldSidwaysDistance + "|" + soo.sidewaysDistanceUpdate + "\n");
            }
            // Without a path they go to the log; ExportObjects gives the file chosen.
            if (path == null)
            {
                OOOODDDDDQ.OOOCQCQODQ(str, true);
            }
            else
            {
                File.WriteAllText(path, str.ToString());
            }
        }

        //-------------------------------------------------------------
        //getUndo
        //-------------------------------------------------------------
        public static void UndoPreview()
        {
            // Passes logBackup to the same log call SaveObjects uses when no path is given. A null
            // logBackup appends nothing, so empty text is passed.
            System.Text.StringBuilder strB = new System.Text.StringBuilder();
            strB.Append(logBackup);
            OOOODDDDDQ.OOOCQCQODQ(strB, true);
        }

        //-------------------------------------------------------------
        //get data from sideObjectsdata File
        //-------------------------------------------------------------
        public static void LoadData(int count)
        {
            // The list is cleared and then replaced by what ODDOOCQDQQ.OOCDDCOQOC parses from the
            // reader that OOOODDDDDQ.OOOCDQQCDQ returns.
            sideObjects.Clear();
            StreamReader sr = OOOODDDDDQ.OOOCDQQCDQ();
            sideObjects = ODDOOCQDQQ.OOCDDCOQOC(sr, true);
            // Names are rebuilt only when there is a reader; without one, roadObjects keeps its
            // previous content. The reader is closed here after parsing.
            if (sr != null)
            {
                roadObjects = new string[sideObjects.Count];
                for (int i = 0; i < sideObjects.Count; i++)
                {
                    ODODDQQO soo = sideObjects[i];
                    roadObjects[i] = soo.name;
                }
                sr.Close();
            }
        }

        //-------------------------------------------------------------
        // Initialize object
        //-------------------------------------------------------------
        public static void InitObject()
        {
            // An index that is out of range, such as after a delete, falls back to 0. sideObjects
            // must not be empty, which Init and Delete check before calling.
            if (selectedObject >= sideObjects.Count)
            {
                selectedObject = 0;
            }
            ODODDQQO soo = sideObjects[selectedObject];
            objectType = soo.objectType;

            // Each asset is loaded by GUID first and, if that finds nothing, by its stored path
            // when one is set; an empty GUID clears the field.
            if (soo.ODOQDCDDOD == "")
            {
                m_go = null;
            }
            else
            {
                m_go = (GameObject)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.ODOQDCDDOD), typeof(GameObject));
                if (m_go == null && soo.goPath != "") {
                    m_go = (GameObject)AssetDatabase.LoadAssetAtPath(soo.goPath, typeof(GameObject));
                }
                // Skipped on the first call after Init, which leaves childCount at -1 for DrawGUI
                // to count.
                if (m_go != null && initDone)
                {
                    GetChildCount();
                }
            }
            initDone = true;
            if (soo.ODCQCOODDO == "")
            {
                m_Startgo = null;
            }
            else
            {
                m_Startgo = (GameObject)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.ODCQCOODDO), typeof(GameObject));
                if (m_Startgo == null && soo.startPath != "")
                {
                    m_Startgo = (GameObject)AssetDatabase.LoadAssetAtPath(soo.startPath, typeof(GameObject));
                }
            }
            if (soo.OCQQDQCQOO == "")
            {
                m_Endgo = null;
            }
            else
            {
                m_Endgo = (GameObject)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.OCQQDQCQOO), typeof(GameObject));
                if (m_Endgo == null && soo.endPath != "")
                {
                    m_Endgo = (GameObject)AssetDatabase.LoadAssetAtPath(soo.endPath, typeof(GameObject));
                }
            }
            if (soo.textureGUID == "")
            {
                m_tex = null;
            }
            else
            {
                m_tex = (Material)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.textureGUID), typeof(Material));
                if (m_tex == null && soo.texturePath != "")
                {
                    m_tex = (Material)AssetDatabase.LoadAssetAtPath(soo.texturePath, typeof(Material));
                }
            }

            objectDistance = soo.m_distance;
            objectPosition = soo.position;
            splinePosition = soo.splinePosition;
            selectedRotation = soo.selectedRotation;
            objectid = soo.id;
            // align holds selectedYRotation as text, e.g. "2" for Path Forward; int.Parse throws
            // on text that is not an integer.
            selectedYRotation = int.Parse(soo.align);
            weld = soo.weld;
            combine = soo.combine;
            combineObjects = soo.ODOQDOQQOQ;
            uvType = soo.uvType;
            markerActive = soo.markerActive;
            sidewaysOffset = soo.sidewaysOffset;
            density = soo.density;
            randomObjects = soo.randomObjects;
            childOrder = soo.childOrder;
            terrainTree = soo.terrainTree;
            minScale = soo.minScale;
            maxScale = soo.maxScale;
            xPosition = soo.xPosition;
            yPosition = soo.yPosition;
            oldSidwaysDistance = soo.oldSidwaysDistance;
            sidewaysDistanceUpdate = soo.sidewaysDistanceUpdate;
            nodeList.AddRange(soo.nodeList);
            // Loading does not count as an edit, and with trackChanges false, the pass that
            // triggered the load does not count either.
            hasChanges = false;
            trackChanges = false;

            dialogOpen = false; //save dialog
        }

        //-------------------------------------------------------------
        //update object params
        //-------------------------------------------------------------
        public static void UpdateObjectParams(int num)
        {
            // Copies every working field into the record at num, the inverse of InitObject. num
            // must be a valid index into sideObjects, so callers run it before a trailing dialog
            // slot is selected. The name comes from roadObjects, which is how renames in the name
            // field reach the record.
            ODODDQQO soo = sideObjects[num];
            soo.name = roadObjects[num];
            soo.objectType = objectType;
            // Assets are stored as the GUID of their asset path, and selectedYRotation as text in
            // align.
            soo.ODOQDCDDOD = AssetDatabase.AssetPathToGUID(AssetDatabase.GetAssetPath(m_go));
            soo.ODCQCOODDO = AssetDatabase.AssetPathToGUID(AssetDatabase.GetAssetPath(m_Startgo));
            soo.OCQQDQCQOO = AssetDatabase.AssetPathToGUID(AssetDatabase.GetAssetPath(m_Endgo));
            soo.textureGUID = AssetDatabase.AssetPathToGUID(AssetDatabase.GetAssetPath(m_tex));
            soo.m_distance = objectDistance;
            soo.position = objectPosition;
            soo.selectedRotation = selectedRotation;
            soo.splinePosition = splinePosition;
            soo.align = selectedYRotation.ToString();
            soo.weld = weld;
            soo.combine = combine;
            soo.ODOQDOQQOQ = combineObjects;
            soo.uvType = uvType;
            soo.markerActive = markerActive;
            soo.sidewaysOffset = sidewaysOffset;
            soo.density = density;
            soo.randomObjects = randomObjects;
            soo.childOrder = childOrder;
            soo.terrainTree = terrainTree;
            soo.minScale = minScale;
            soo.maxScale = maxScale;
            soo.xPosition = xPosition;
            soo.yPosition = yPosition;
            soo.oldSidwaysDistance = oldSidwaysDistance;
            soo.sidewaysDistanceUpdate = sidewaysDistanceUpdate;
        }

        //-------------------------------------------------------------
        //set defaults
        //-------------------------------------------------------------
        public static void SetDefaults()
        {
            // Resets only the working fields, never a record. childCount 0 rather than -1 keeps
            // DrawGUI from recounting, scale defaults are 1 and 1 rather than the fields' initial
            // 0.98 and 1.02, and trackChanges false keeps the next changed pass from setting
            // hasChanges.
            objectType = 0;
            m_go = null;
            m_go = null;
            m_Startgo = null;
            m_Endgo = null;
            objectDistance = 10;
            objectPosition = 2;
            splinePosition = 0f;
            selectedRotation = 0;
            objectid = "";
            m_tex = null;
            align = true;
            weld = true;
            combine = true;
            combineObjects = true;
            uvType = 0;
            markerActive = true;
            sidewaysOffset = 0;
            density = 1;
            randomObjects = false;
            childOrder = 0;
            terrainTree = 0;
            minScale = 1f;
            maxScale = 1f;
            childCount = 0;
            xPosition = 0;
            yPosition = 0;
            oldSidwaysDistance = 0;
            sidewaysDistanceUpdate = 0;
            trackChanges = false;
        }

        //-------------------------------------------------------------
        //parse to list string nodes
        //-------------------------------------------------------------
        public static List<Vector2> ParseNodes(string nodes)
        {
            // Reverses NodesToString: the text is split on "/", empty pieces are skipped, and each
            // remaining piece is split on a space with its first two parts parsed by
            // OCODODDOCQ.flParse. Each non-empty piece must hold two space-separated parts.
            // Example: "1 2/3.5 0/" gives (1, 2) and (3.5, 0). An empty string gives an empty
            // list.
            List<Vector2> list = new List<Vector2>();
            if (nodes != "")
            {
                string[] nodesS = nodes.Split('/');

                for (int i = 0; i < nodesS.Length; ++i)
                {
                    if (nodesS[i] != "")
                    {
                        string[] thisNode = nodesS[i].Split(' ');
                        list.Add(new Vector2(EasyRoads3D.OCODODDOCQ.flParse(thisNode[0]), EasyRoads3D.OCODODDOCQ.flParse(thisNode[1])));
                    }
                }
            }
            return list;
        }

        //-------------------------------------------------------------
        //parse list nodes to a string
        //-------------------------------------------------------------
        public static string NodesToString(List<Vector2> nodesList)
        {
            // Each node becomes "x y/", trailing slash included, and an empty list gives "".
            // Example: (1, 2) and (3.5, 0) give "1 2/3.5 0/".
            string nodes = "";
            for (int i = 0; i < nodesList.Count; ++i)
            {
                Vector2 vs = nodesList[i];
                nodes = nodes + vs.x.ToString() + " " + vs.y.ToString() + "/";
            }
            return nodes;
        }

        //-------------------------------------------------------------
        //instantiate sideobjects
        //-------------------------------------------------------------
        public static void InstantiateSideObjects(OQDOCCDCDD road, Transform obj, List<SideObjectParams> param, bool flag, int[] activeObjects, float raise)
        {
            // Records are read fresh through ODDOOCQDQQ.ODQCDOCDOO(false), not from sideObjects,
            // and each entry of activeObjects must be an index in range of that list. The three
            // prefabs are loaded by GUID only, without the path fallback InitObject uses, and an
            // empty GUID passes null. All of it, with the road's ODODCCDOQD list, the index and
            // raise, goes to ODDOOCQDQQ.OODOQQQCQD.
            List<OOQQCOOOOO> nodelist = road.ODODCCDOQD;
            List<ODODDQQO> sos = ODDOOCQDQQ.ODQCDOCDOO(false);
            ODODDQQO soo;
            for (int i =0; i< activeObjects.Length; i++ )
            {
                soo = sos[activeObjects[i]];
                GameObject go = null;
                if (soo.ODOQDCDDOD != "")
                {
                    go = (GameObject)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.ODOQDCDDOD), typeof(GameObject));
                }
                GameObject startgo = null;
                if (soo.ODCQCOODDO != "")
                {
                    startgo = (GameObject)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.ODCQCOODDO), typeof(GameObject));
                }
                GameObject endgo = null;
                if (soo.OCQQDQCQOO != "")
                {
                    endgo = (GameObject)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(soo.OCQQDQCQOO), typeof(GameObject));                        
                }
                ODDOOCQDQQ.OODOQQQCQD(soo, nodelist, obj, road, param, flag, activeObjects[i], raise, go, startgo, endgo);
            }
        }

        //-------------------------------------------------------------
        //get availabe water materials
        //-------------------------------------------------------------
        public static string[] GetWaterMaterials()
        {
            // Checks five fixed asset paths in order and lists a display name for each material
            // that loads. These names are the keys GetWaterMaterial matches, so both methods must
            // change together. With none found, the single entry "None Available!" is returned,
            // which GetWaterMaterial maps to null.
            List<string> mats = new List<string>();
            Material mat;
            mat = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Basic)/Sources/Materials/Daylight Simple Water.mat", typeof(Material));
            if (mat != null)
            {
                mats.Add("Daylight Simple Water");
            }
            mat = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Basic)/Sources/Materials/Nighttime Simple Water.mat", typeof(Material));
            if (mat != null)
            {
                mats.Add("Nighttime Simple Water");
            }

            mat = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Pro Only)/Sources/Materials/Daylight Water.mat", typeof(Material));
            if (mat != null)
            {
                mats.Add("Daylight Water Pro");
            }
            mat = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Pro Only)/Sources/Materials/Nighttime Water.mat", typeof(Material));
            if (mat != null)
            {
                mats.Add("Nighttime Water Pro");
            }
            mat = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Pro Only)/Water3/Sources/Materials/Water3.mat", typeof(Material));
            if (mat != null)
            {
                mats.Add("Water3");
            }
            if (mats.Count == 0)
            {
                mats.Add("None Available!");
            }
            return mats.ToArray();

        }

        //-------------------------------------------------------------
        //get availabe water scripts
        //-------------------------------------------------------------
        public static string[] GetWaterScripts()
        {
            // Checks three script files with File.Exists, which resolves these relative paths
            // against the current working directory, and lists a name for each one found. Nothing
            // is loaded, and with none found the single entry "None Available!" is returned.
            List<string> mats = new List<string>();
            if (File.Exists("Assets/Standard Assets/Water (Basic)/Sources/Scripts/WaterSimple.cs"))
            {
                mats.Add("WaterSimple");
            }
            if (File.Exists("Assets/Standard Assets/Water (Pro Only)/Sources/Scripts/Water.cs"))
            {
                mats.Add("Water");
            }
            if (File.Exists("Assets/Standard Assets/Water (Pro Only)/Water3/Sources/Scripts/Water3.cs"))
            {
                mats.Add("Water3");
            }
            if (mats.Count == 0)
            {
                mats.Add("None Available!");
            }
            return mats.ToArray();
        }

        //-------------------------------------------------------------
        //get water material
        //-------------------------------------------------------------
        public static Material GetWaterMaterial(string str)
        {
            // Maps a name from GetWaterMaterials back to its asset path; each name matches at most
            // one of the separate checks, and any other name returns null.
            Material mattar = null;
            if (str == "Daylight Simple Water")
            {
                mattar = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Basic)/Sources/Materials/Daylight Simple Water.mat", typeof(Material));
            }
            if (str == "Nighttime Simple Water")
            {
                mattar = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Basic)/Sources/Materials/Nighttime Simple Water.mat", typeof(Material));
            }
            if (str == "Daylight Water Pro")
            {
                mattar = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Pro Only)/Sources/Materials/Daylight Water.mat", typeof(Material));
            }
            if (str == "Nighttime Water Pro")
            {
                mattar = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Pro Only)/Sources/Materials/Nighttime Water.mat", typeof(Material));
            }

            if (str == "Water3")
            {
                mattar = (Material)AssetDatabase.LoadAssetAtPath("Assets/Standard Assets/Water (Pro Only)/Water3/Sources/Materials/Water3.mat", typeof(Material));
            }
            return mattar;
        }

        public static void ExportObjects()
        {
            // Writes the records as they stand in sideObjects, so edits still in the fields are
            // included only after an UpdateObjectParams. File.WriteAllText replaces an existing
            // file.
            string path = EditorUtility.SaveFilePanel("Export Side Objects", "", "sideObjects", "er3dObjects");
            // A cancelled panel gives "", and nothing is written.
            if (path != "")
            {
                SaveObjects(path);
            }
        }
    }
}
