/*
 * Edits a list of 2D profile points inside an editor rectangle, and can also build such a list
 * from a mesh. OnGUI runs once per GUI event. Repaint events draw a grid and the polyline; mouse
 * and key events select, add, insert, move or delete points, or pan and zoom the view. Drawing and
 * hit testing share one mapping, screen = translation + scale × point, where scale.y is the
 * negative of scale.x so that curve y grows upward; FrameSelected fits that mapping to the points.
 * The static helpers slice mesh vertices near a plane into points, mirror them, and chain them by
 * nearest neighbour.
 */
using UnityEngine;
using UnityEditor;
using System.Collections.Generic;

namespace EasyRoads3DEditor
{

    public class ProfileCurveEditor
    {
        private static Color horizontalAxisColor = new Color(1f, 0f, 0f, 0.4f);
        private static Color verticalAxisColor = new Color(1f, 0f, 0f, 0.4f);
        private static Color majorLineColor = new Color(0.3f, 0.3f, 0.3f, 0.4f);
        private static Color minorLineColor = new Color(0.4f, 0.4f, 0.4f, 0.1f);
        private static Color labelColor = new Color(0, 0, 0, 0.4f);
        private static Color highlightColor = new Color(0.0f, 1.0f, 0, 0.9f);
        private static Color blackColor = new Color(0.0f, 0, 0, 1);
        private static Color whiteColor = new Color(1, 1, 1, 0.9f);

        /// <summary>
        /// OnGUI sets this to true on every edit, and nothing in this class clears it, so the owner
        /// reads it and resets it.
        /// </summary>
        public bool isChanged = false;
        private bool clampedCurve = false;
        public bool closed = false;
        private bool nodeClicked = false;
        private Vector2 dragOffset;
        private bool mouseHeld = false;
        public Color m_CurveColor = new Color(0.0f, 0.0f, 0, 1);
        public List<Vector2> points = new List<Vector2>();
        /// <summary>
        /// A value of -1 means no node is selected. Otherwise it is the anchor node: a drag moves
        /// it to the cursor and shifts the other selected nodes by the same amount.
        /// </summary>
        public int selectedNode = -1;
        private Vector2 lastDragPosition = Vector2.zero;
        /// <summary>
        /// Indices are sorted ascending whenever one is added. The delete branch depends on that
        /// order to shift later indices correctly.
        /// </summary>
        public List<int> selectedNodes = new List<int>();
        /// <summary>
        /// Pixels per curve unit. The negative y component flips the vertical axis, so larger curve
        /// y values appear higher on screen.
        /// </summary>
        private Vector2 scale = new Vector2(250, -250);
        /// <summary>
        /// Pixel position of the curve origin inside the GUI area.
        /// </summary>
        private Vector2 translation = new Vector2(355, 355);
        private Vector2 defaultTranslation = new Vector2(355, 355);
        /// <summary>
        /// Used only by the R reset. It differs from the initial scale.
        /// </summary>
        private Vector2 defaultScale = new Vector2(150, -150);

        /// <summary>
        /// The points are taken first, so the view opens framed to the profile.
        /// </summary>
        public ProfileCurveEditor(Rect rect, List<Vector2> arr, bool clamped)
        {
            clampedCurve = clamped;
            points = arr;
            FrameSelected(rect);
        }

        public Color curveColor
        {
            get { return m_CurveColor; }
            set { m_CurveColor = value; }
        }

        /// <summary>
        /// Fits every point into the rect, with a margin, and keeps one scale for both axes.
        /// Example: points (0,0) and (2,1) in a 400×200 rect. The diagonal is about 2.236, so the
        /// margin is 250×2.236/400 ≈ 1.4. The size becomes about 3.4×2.4 and min becomes about
        /// (-0.7,-0.7). The scale is min(400/3.4, 200/2.4) ≈ 83.4. Translation becomes (58.3,
        /// 141.7), which puts the lower-left bound at the bottom-left pixel.
        /// </summary>
        public void FrameSelected(Rect rect)
        {
            // With no points there is nothing to fit, so the view stays unchanged.
            if (points.Count == 0)
                return;

            Vector2 v = points[0]; Vector2 u = new Vector3(v.x, v.y, 0);
            Bounds bounds = new Bounds(u, Vector3.zero);
            for (int i = 0; i < points.Count; i++)
            {
                v = points[i];
                u = new Vector3(v.x, v.y, 0);
                bounds.Encapsulate(u);
            }

            if (points.Count != 1)
            {
                bounds.Expand(Mathf.Max(250 * bounds.size.magnitude / rect.width, 0.0001f));
            }
            else
            {
                // A single point has zero size. Growing the bounds by one unit keeps the divisions
                // below finite.
                bounds.Expand(Mathf.Max(1f, 0.0001f));
            }

            // The smaller ratio lets both axes fit. Negating it for y keeps the aspect ratio and
            // flips y upward.
            scale.x = Mathf.Min(rect.width / bounds.size.x, rect.height / bounds.size.y);
            scale.y = -scale.x;
            translation.x = -bounds.min.x * scale.x;
            translation.y = rect.height - bounds.min.y * scale.y;
        }

        /// <summary>
        /// Returns true when the point list changed during this event. The branches form an else-if
        /// chain, so the first match wins. Ctrl+double-click is tested before a plain double-click,
        /// and alt panning before selection clicks. Reordering the branches changes which gesture
        /// takes an event.
        /// </summary>
        public bool OnGUI(Rect rect)
        {
            bool dirty = false;

            GUILayout.BeginArea(rect);

            // DrawGrid changes GUI.color, so the old value is restored before returning.
            Color oldColor = GUI.color;

            Vector2 mousePos = Event.current.mousePosition;
            // Covers mouse down, drag and up. Alt panning and command zooming use it so they react
            // to any mouse phase.
            bool isUsed = Event.current.type == EventType.MouseDown || Event.current.type == EventType.MouseDrag | Event.current.type == EventType.MouseUp;

            // Drawing happens only on Repaint, while the other branches handle input.
            if (Event.current.type == EventType.Repaint)
            {
                DrawGrid(rect);
                DrawCurve();
            }

            else if (Event.current.type == EventType.MouseDown && Event.current.clickCount == 2 && Event.current.control)
            {
                // The mouse is mapped back into curve units. The point is inserted between the two
                // neighbours whose combined distance to it is smallest.
                int insertPos = FindInsertNode(transformedMousePosition);
                Vector2 v;
                v.x = transformedMousePosition.x;
                v.y = transformedMousePosition.y;
                points.Insert(insertPos, v);

                dirty = true;
                isChanged = true;
                Event.current.Use();
            }

            else if (Event.current.type == EventType.MouseDown && Event.current.clickCount == 2)
            {
                float dist;
                FindNearestNode(transformedMousePosition, out dist);

                // The pick radius is 20/|scale| curve units. At scale (150,-150), |scale| ≈ 212,
                // so the radius is about 0.094 units, roughly 14 pixels. A new point is appended
                // only when the click lands outside that radius of every node.
                if (dist >= 20 / scale.magnitude)
                {
                    Vector2 v;
                    v.x = transformedMousePosition.x;
                    v.y = transformedMousePosition.y;
                    points.Add(v);
                }
                dirty = true;
                isChanged = true;
                Event.current.Use();
            }
            else if (Event.current.type == EventType.MouseUp && nodeClicked)
            {
                // Releasing the mouse ends the hold set when an already selected node was clicked,
                // so later drags can move nodes again.
                nodeClicked = false;
            }

            else if (isUsed && Event.current.alt)
            {
                // Panning adds the raw pixel delta, so the content follows the cursor at any zoom
                // level.
                translation += Event.current.delta;
                Event.current.Use();
            }

            else if (Event.current.type == EventType.MouseDown)
            {
                float dist;
                int index = FindNearestNode(transformedMousePosition, out dist);

                // An empty list gives an infinite distance, so the click falls through to the
                // deselect path.
                if (dist < 20 / scale.magnitude)
                {
                    // Without shift or ctrl, a click replaces the selection instead of extending
                    // it.
                    if (!Event.current.shift && !Event.current.control)
                    {
                        selectedNodes.Clear();
                    }

                    // Stays true only if the clicked index is not yet selected. For an index
                    // already in the list, ctrl alone removes it, and the nodeClicked hold blocks
                    // dragging until mouse up.
                    bool isExists = true;
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (selectedNodes[i] == index)
                        {
                            if (Event.current.control && !Event.current.shift) selectedNodes.RemoveAt(i);
                            isExists = false;
                            nodeClicked = true;
                            if (selectedNodes.Count > 0) selectedNode = selectedNodes[0];
                        }
                    }
                    if (isExists)
                    {
                        selectedNodes.Add(index);
                        // Sorting keeps the ascending order that multi-delete relies on.
                        selectedNodes.Sort();
                        selectedNode = index;
                    }
                }
                else if (!Event.current.shift)
                {
                    // A click on empty space without shift clears the selection.
                    selectedNode = -1;
                    selectedNodes.Clear();
                }

                Event.current.Use();
            }

            else if (Event.current.type == EventType.MouseUp && mousePos.x > 0)
            {
                Event.current.Use();
            }

            else if (Event.current.type == EventType.MouseDrag && selectedNode != -1 && !nodeClicked && mousePos.x > 0 && mousePos.y > 20)
            {
                // The anchor node's offset to the cursor is applied to every selected node. The
                // anchor lands on the cursor and the group keeps its shape. The checks on mousePos
                // skip drags near the top and left edges of the area.
                Vector2 newPosition = transformedMousePosition + dragOffset;
                Vector2 oldPosition = points[selectedNode];
                Vector2 d = oldPosition - newPosition;
                for (int i = 0; i < selectedNodes.Count; i++)
                {
                    points[selectedNodes[i]] = points[selectedNodes[i]] - d;
                }
                dirty = true;
                isChanged = true;
                Event.current.Use();
            }

            else if (Event.current.type == EventType.ScrollWheel ||
                     (Event.current.type == EventType.MouseDrag && Event.current.shift) ||
                     (isUsed && Event.current.command))
            {

                // Multiplies the zoom by 1 − delta.y×0.01. A wheel delta of 3 gives 0.97, which
                // zooms out 3%. The clamp keeps 0.02 to 10000 pixels per unit, and y is then
                // re-mirrored so both axes stay equal.
                scale *= 1f - Event.current.delta.y * 0.01f;
                scale.x = Mathf.Clamp(scale.x, 2f / 100, 10000);
                scale.y = -scale.x;
                Event.current.Use();
            }
            else if (Event.current.type == EventType.MouseDrag && selectedNode == -1 && mousePos.x > 0 && mousePos.y > 3)
            {
                // With nothing selected, dragging pans the view. It also records the curve-space
                // cursor position in lastDragPosition.
                Vector2 current = transformedMousePosition + dragOffset;

                lastDragPosition = current;
                translation += Event.current.delta;
                Event.current.Use();
            }

            else if ((Event.current.type == EventType.KeyDown &&
                      (Event.current.keyCode == KeyCode.Backspace || Event.current.keyCode == KeyCode.Delete)) ||
                     (Event.current.type == EventType.ValidateCommand && Event.current.commandName == "Delete"))
            {

                // Removes indices in ascending order and subtracts the count already removed.
                // Example: with selection [1,3], index 1 is removed first, then index 3−1=2, which
                // was originally index 3.
                if (selectedNode != -1)
                {
                    int ooo = 0;
                    for (int p = 0; p < selectedNodes.Count; p++)
                    {
                        points.RemoveAt(selectedNodes[p] - ooo);
                        ooo++;
                    }

                    selectedNode = -1;
                    selectedNodes.Clear();

                    dirty = true;
                    isChanged = true;
                    Event.current.Use();
                }
            }

            else if (Event.current.keyCode == KeyCode.R)
            {
                // Returns to the fixed default view instead of fitting the points.
                translation = defaultTranslation;
                scale = defaultScale;
                Event.current.Use();
            }

            else if (Event.current.keyCode == KeyCode.Z)
            {
                // Fits the view to all points, not only the selected ones.
                FrameSelected(rect);
                Event.current.Use();
            }

            else if (Event.current.type == EventType.ValidateCommand && Event.current.commandName == "FrameSelected")
            {
                FrameSelected(rect);
                Event.current.Use();
            }

            GUILayout.EndArea();
            GUI.color = oldColor;

            return dirty;
        }

        /// <summary>
        /// Maps curve space to pixel space inside the area. DrawCurve and the grid helpers use it,
        /// and its inverse turns the mouse back into curve units.
        /// </summary>
        public Matrix4x4 transform
        {
            get { return Matrix4x4.TRS(translation, Quaternion.identity, new Vector3(scale.x, scale.y, 1)); }
        }

        /// <summary>
        /// Inverts the mapping for the area's corners. x runs from the left edge, and y starts at
        /// the bottom edge (pixel y = rect.height). Both dividing lengths are positive because
        /// scale.y is negative.
        /// </summary>
        private Rect GetVisibleBounds(Rect rect)
        {
            return new Rect(
                -translation.x / scale.x,
                -(translation.y - rect.height) / scale.y,
                rect.width / scale.x,
                rect.height / -scale.y
            );
        }

        Vector2 transformedMouseDelta { get { return (Vector2)Matrix4x4.Inverse(transform).MultiplyVector(Event.current.delta); } }

        Vector2 transformedMousePosition { get { return (Vector2)Matrix4x4.Inverse(transform).MultiplyPoint(Event.current.mousePosition); } }

        private Vector2 GetTangentScale()
        {
            // Converts 50 pixels into curve units on each axis.
            return new Vector2(50 / Mathf.Abs(scale.x), 50 / Mathf.Abs(scale.y));
        }

        /// <summary>
        /// Linear scan that returns the closest index, or -1 with infinite distance when the list
        /// is empty. On ties the lower index wins because the comparison is strict.
        /// </summary>
        public int FindNearestNode(Vector2 mousePos, out float outDist)
        {
            float minDist = float.PositiveInfinity;
            int nodeIndex = -1;
            for (int i = 0; i < points.Count; i++)
            {
                Vector2 v = points[i];
                float dist = Vector2.Distance(v, mousePos);
                if (dist < minDist)
                {
                    minDist = dist;
                    nodeIndex = i;
                }
            }
            outDist = minDist;
            return nodeIndex;
        }

        /// <summary>
        /// Adds the distances to both endpoints of each segment and returns the index after the
        /// best segment's start. Example: points (0,0),(1,0),(5,0) and mouse (0.5,0.2) give sums
        /// ≈1.08 and ≈5.5, so the result is 1.
        /// </summary>
        public int FindInsertNode(Vector2 mousePos)
        {
            float minDist = float.PositiveInfinity;
            // Without a segment the point goes at the end.
            int minDistNodeIndex = points.Count;
            for (int i = 0; i < points.Count - 1; i++)
            {
                Vector2 v1 = points[i];
                Vector2 v2 = points[i + 1];
                float dist = Vector2.Distance(v1, mousePos) + Vector2.Distance(v2, mousePos);
                if (dist < minDist)
                {
                    minDist = dist;
                    minDistNodeIndex = i + 1;
                }
            }
            return minDistNodeIndex;
        }

      

        private void DrawGrid(Rect pixelRect)
        {
            Rect bounds = GetVisibleBounds(pixelRect);
            // After the flip, bounds.width is positive, and this ratio equals scale.x.
            float pixelsPerUnit = pixelRect.width / bounds.width;
            float[] steps = new float[]
        {
            0.001f,
            0.0025f,
            0.005f,
            0.01f,
            0.025f,
            0.05f,
            0.1f,
            0.2f,
            0.5f,
            1f,
            2f,
            5f,
            10f,
            20f,
            50f,
            100f,
            200f,
            500f,
            1000f,
            2000f,
            5000f,
            10000f
        };
            // Keeps the largest step whose spacing is below 75 pixels. At 150 px per unit, 0.5
            // gives 75 and stops the loop, so the step is 0.2 (30 px). If even the first step
            // reaches 75 px, it stays 0.001; if none does, it ends at 10000.
            float step = steps[0];
            int k = 0;
            while (k < steps.Length)
            {
                if (pixelsPerUnit * steps[k] >= 75f)
                {
                    break;
                }
                step = steps[k];
                k++;
            }
            int labelEvery = 5;
            GUI.color = labelColor;
            // Starts one step left of the visible area so the first line is not clipped.
            int line = Mathf.FloorToInt(bounds.xMin / step) - 1;
            while ((float)line < bounds.xMax / step)
            {
                float pos = (float)line * step;
                // Every fifth line is labeled and drawn as major, and the line through zero uses
                // the axis color. Labels use the fixed-point format with two decimals.
                if (line % labelEvery == 0)
                {
                    Vector2 labelPos = this.Transform(new Vector2(pos, bounds.yMin));
                    GUI.Label(new Rect(labelPos.x, labelPos.y - 20f, 50f, 20f), string.Format("{0:F}", pos));
                    if (line == 0)
                    {
                        Handles.color = verticalAxisColor;
                    }
                    else
                    {
                        Handles.color = majorLineColor;
                    }
                }
                else
                {
                    Handles.color = minorLineColor;
                }
                DrawLine(new Vector2(pos, bounds.yMin), new Vector2(pos, bounds.yMax));
                line++;
            }
            Handles.color = highlightColor;
            // Horizontal lines run from the bottom edge to one step past the top.
            line = Mathf.FloorToInt(bounds.yMin / step);
            while ((float)line < bounds.yMax / step + 1f)
            {
                float pos = (float)line * step;
                if (line % labelEvery == 0)
                {
                    Vector2 labelPos2 = this.Transform(new Vector2(bounds.xMin, pos));
                    GUI.Label(new Rect(labelPos2.x + 10f, labelPos2.y, 50f, 20f), string.Format("{0:F}", pos));
                    if (line == 0)
                    {
                        Handles.color = horizontalAxisColor;
                    }
                    else
                    {
                        Handles.color = majorLineColor;
                    }
                }
                else
                {
                    Handles.color = minorLineColor;
                }
                this.DrawLine(new Vector2(bounds.xMin, pos), new Vector2(bounds.xMax, pos));
                line++;
            }
        }

        /// <summary>
        /// Draws each segment and a 3-pixel disc at each node, red for the anchor or any selected
        /// index. m_CurveColor applies up to the first node; after each node the color returns to
        /// black, which the following segments then use.
        /// </summary>
        private void DrawCurve()
        {
            Vector3 v;
            Vector3 lastPoint;

            Vector3 firstPoint = lastPoint = Vector3.zero;
            Handles.color = m_CurveColor;

            if (points.Count > 0)
            {
                for (int j = 0; j < points.Count; j++)
                {
                    Vector2 point = points[j];
                    float x = point.x;
                    float y = point.y;
                    v = new Vector3(x, y, 0f);
                    if (j == 0)
                    {
                        firstPoint = v;
                    }
                    lastPoint = v;
                    if (points.Count > j + 1)
                    {
                        point = points[j + 1];
                        x = point.x;
                        y = point.y;
                        Vector3 b = new Vector3(x, y, 0f);
                        // The endpoints are transformed separately, so segment width stays
                        // constant in pixels at any zoom.
                        Handles.DrawLine(transform.MultiplyPoint(v), transform.MultiplyPoint(b));
                    }

                    Vector2 screenPos = this.transform.MultiplyPoint(v);

                    if (j != selectedNode)
                    {
                        Handles.color = Color.black;
                    }
                    else
                    {
                        Handles.color = Color.red;
                    }

                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (selectedNodes[i] == j)
                        {
                            Handles.color = Color.red;
                        }
                    }

                    // The disc centre is already in pixels, so its radius stays 3 pixels at any
                    // zoom.
                    Handles.DrawSolidDisc(new Vector3(screenPos.x, screenPos.y, 0), Vector3.forward, 3f);
                    Handles.color = Color.black;
                }
            }
            // A closed curve of three or more points draws the segment from its last point back to
            // its first.
            if (closed && points.Count > 2)
            {
                // firstPoint and lastPoint hold the first and last points as the loop left them.
                Handles.DrawLine(transform.MultiplyPoint(firstPoint), transform.MultiplyPoint(lastPoint));
            }
        }

        /// <summary>
        /// Draws a 3-pixel disc at a curve-space point.
        /// </summary>
        void DrawPoint(float x, float y)
        {
            Vector3 pos = transform.MultiplyPoint(new Vector3(x, y, 0));
            Handles.DrawSolidDisc(new Vector3(pos.x, pos.y, 0), Vector3.zero, 3f);
        }

        /// <summary>
        /// Maps a single curve-space point to pixels. Grid labels use it for placement.
        /// </summary>
        Vector2 Transform(Vector2 lhs)
        {
            Vector3 result = this.transform.MultiplyPoint(new Vector3(lhs.x, lhs.y, 0f));
            return (Vector2)result;
        }

        /// <summary>
        /// Draws a line given in curve units, so grid lines follow panning and zooming.
        /// </summary>
        void DrawLine(Vector2 lhs, Vector2 rhs)
        {
            Vector3 p = this.transform.MultiplyPoint(new Vector3(lhs.x, lhs.y, 0f));
            Vector3 p2 = this.transform.MultiplyPoint(new Vector3(rhs.x, rhs.y, 0f));
            Handles.DrawLine(p, p2);
        }

        /// <summary>
        /// Returns null instead of a list with fewer than two points, so callers get either null or
        /// a usable profile.
        /// </summary>
        public static List<Vector2> TraceProfile(int traceInt, GameObject m_go, float offset)
        {
            List<Vector2> aU = new List<Vector2>();
            aU = GetProfilePoints(traceInt, m_go, offset);
            if (aU != null && aU.Count > 1)
            {
                return aU;
            }
            else
                return null;
        }

        /// <summary>
        /// Collects the vertices of the shared mesh that lie within offset of a plane through the
        /// origin and projects them to 2D. Points appear in vertex order, not along the outline;
        /// SortByNearest can chain them. Returns null for a null object and an empty list when no
        /// MeshFilter is found.
        /// </summary>
        public static List<Vector2> GetProfilePoints(int traceInt, GameObject m_go, float offset)
        {
            if (m_go == null)
                return null;

            List<Vector2> arrayPos = new List<Vector2>();
            MeshFilter msf = null;

            // Checks the object first, then its direct children, and stops at the first child that
            // has a MeshFilter.
            if ((MeshFilter)m_go.GetComponent(typeof(MeshFilter)))
            {
                msf = (MeshFilter)m_go.GetComponent(typeof(MeshFilter));
            }
            else
            {
                foreach (Transform child in m_go.transform)
                {
                    if (msf = (MeshFilter)child.GetComponent(typeof(MeshFilter)))
                    {
                        break;
                    }
                }
            }

            if (msf == null)
            {
                Debug.LogError("This object does not have a meshfilter component!");
                return arrayPos;
            }

            Mesh msh = (Mesh)msf.sharedMesh;
            Vector3[] tempVert = msh.vertices;
            Vector3[] arrayVertices = tempVert;

            for (int i = 0; i < arrayVertices.Length; i++)
            {
                if (traceInt == 0)
                {
                    // traceInt 0 slices at x≈0 and keeps (z,y); 1 slices at y≈0 and keeps (x,z);
                    // any other value slices at z≈0 and keeps (x,y). Example: offset 0.01 keeps
                    // vertex (0.005, 2, 3) as (3, 2) under mode 0.
                    if (Mathf.Abs(arrayVertices[i].x) < offset)
                    {
                        Vector2 v = new Vector2(arrayVertices[i].z, arrayVertices[i].y);
                        // Vertices shared between triangles are stored once, so each profile point
                        // appears once.
                        if (ContainsPoint(v, arrayPos) == false)
                        {
                            arrayPos.Add(v);
                        }
                    }
                }

                else if (traceInt == 1)
                {
                    if (Mathf.Abs(arrayVertices[i].y) < offset)
                    {
                        Vector2 v = new Vector2(arrayVertices[i].x, arrayVertices[i].z);
                        if (ContainsPoint(v, arrayPos) == false)
                        {
                            arrayPos.Add(v);
                        }
                    }
                }

                else if (Mathf.Abs(arrayVertices[i].z) < offset)
                {
                    Vector2 v = new Vector2(arrayVertices[i].x, arrayVertices[i].y);
                    if (ContainsPoint(v, arrayPos) == false)
                    {
                        arrayPos.Add(v);
                    }
                }
            }
            return arrayPos;
        }

        /// <summary>
        /// Uses Unity's Vector2 ==, which treats nearly equal vectors as equal. It scans the whole
        /// list, so building a profile this way costs time quadratic in its size.
        /// </summary>
        public static bool ContainsPoint(Vector2 v, List<Vector2> arr)
        {
            bool IsPresent = false;
            for (int i = 0; i < arr.Count; i++)
            {
                if (arr[i] == v) IsPresent = true;
            }
            return IsPresent;
        }

        /// <summary>
        /// Changes the given list in place and returns that same list. Type 0 negates x, and any
        /// other value negates y.
        /// </summary>
        public static List<Vector2> MirrorPoints(List<Vector2> arr, int type)
        {
            for (int i = 0; i < arr.Count; i++)
            {
                Vector2 v1 = arr[i];
                if (type == 0)
                {
                    arr[i] = new Vector2(-v1.x, v1.y);
                }
                else
                    arr[i] = new Vector2(v1.x, -v1.y);
            }
            return arr;
        }

        /// <summary>
        /// Builds a chain starting at arr[el] and repeatedly appends the nearest remaining point.
        /// Each point is removed from the input, so arr is empty afterwards. An el outside the list
        /// throws from the indexer.
        /// </summary>
        public static List<Vector2> SortByNearest(List<Vector2> arr, int el)
        {
            List<Vector2> finalArr = new List<Vector2>();
            Vector2 v = arr[el];
            finalArr.Add(v);
            arr.RemoveAt(el);

            while (arr.Count > 0)
            {
                // If every remaining point is 10000 or more units away, nI stays 0 and the first
                // remaining point is taken.
                float distN = 10000;
                int nI = 0;
                for (int i = 0; i < arr.Count; i++)
                {
                    Vector2 v1 = arr[i];
                    float d = Vector2.Distance(v, v1);
                    if (d < distN)
                    {
                        distN = d;
                        nI = i;
                    }
                }
                v = arr[nI];
                finalArr.Add(v);
                arr.RemoveAt(nI);
            }
            return finalArr;
        }
    }
}
