/*
 * These static editor helpers do five jobs. They fetch one line from the URL in OOCDODOOQQ on a
 * background thread. They split a pipe-separated value into four stored pieces and compute a
 * character checksum that OOQQQCOQDO.OCCDOOCDQD judges. They run divisibility checks that set
 * counters in other classes, and they export the active terrain's heightmap as a Wavefront OBJ
 * file. All state is static and shared with OOQOCQODOQ, which fills OOCDODOOQQ through
 * OCCOCQDOOQ(5) and runs ODDDODCOCO over each stored key part. OOCDODOOQQ must be set before
 * ODDOCODOQO starts its thread.
 */
using UnityEngine;

namespace EasyRoads3DEditor
{
    public class ODDDCQCOQO : MonoBehaviour
    {
        public static int OCDOOOCOOD = 0;
        public static int OODOCCCQQQ = 0;
        public static int OCQCCDDDDD = 0;
        public static int OODQQCOQCO = 0;
        public static int OCCDOQDCDD = 0;

        public static string ODDCQODQOC = "";
        /// <summary>
        /// ODOODCCOQD sets these four from pieces 0 to 3 of a pipe-separated value.
        /// </summary>
        private static string partOne;
        private static string partTwo;
        private static string partThree;
        private static string partFour;
        /// <summary>
        /// Both OCOCQDOQDD methods read this URL. OOQOCQODOQ.OCCOCQDOOQ(5) copies it from
        /// ODOQDDCOQD.OCQCODOQOD and stores the mode in OQOQDDCDQO.
        /// </summary>
        public static string OOCDODOOQQ;
        public static int OQOQDDCDQO;

        /// <summary>
        /// Returns at once and keeps no handle to the thread, so callers cannot wait for the
        /// download or see its result.
        /// </summary>
        public static void ODDOCODOQO()
        {
            System.Threading.Thread thread = new System.Threading.Thread(OCOCQDOQDD);
            thread.Start();
        }
        public static void OCOCQDOQDD()
        {
            string url = OOCDODOOQQ;
            // Only WebException is caught, so a failed request logs nothing and the loop below
            // still runs.
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                System.IO.Stream stream = client.OpenRead(url);
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                string data = "";
                data = reader.ReadLine();
                Debug.Log(data);
                stream.Close();
            }
            catch (System.Net.WebException) { }

            string vals = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // string.Concat joins the pieces as text and fills no placeholders. Each log line
            // therefore holds the literal brace text, the character and its code twice, for
            // example 'A' with 65 and 65.
            foreach (char ch in vals)
            {
                Debug.Log(string.Concat("{0} U+{1:x4} {2} ", ch, "  ", (int)ch, " ", (int)ch));
            }
        }
        /// <summary>
        /// This method and the next only forward, so all three return the input string unchanged.
        /// </summary>
        public static string OOQOOOODCO(string value)
        {
            return OCQOQCQOOQ(value);
        }
        public static string OCQOQCQOOQ(string value)
        {
            return ODQQOOODDC(value);
        }
        public static string ODQQOOODDC(string value)
        {
            // OOQOCQODOQ first stores the same four pieces in its own my fields. The value needs
            // at least four '|'-separated parts, such as "a|b|c|d"; fewer makes parts[3] throw
            // IndexOutOfRangeException.
            OOQOCQODOQ.OOQOOOODCO(value);
            string[] strArray = value.Split(new[] { '|' });
            ODOODCCOQD(strArray, value);
            return value;
        }
        public static void ODOODCCOQD(string[] parts, string value)
        {
            partOne = parts[0];
            partTwo = parts[1];
            partThree = parts[2];
            partFour = parts[3];
        }
        /// <summary>
        /// A null code returns true without touching the counter. Otherwise the first three
        /// characters are added and every later one is subtracted. Characters below '&lt;' count
        /// from '0', those from '&lt;' to 'N' count from 'A', and the rest count from 'B'. For
        /// "12A9" that is 1 + 2 + 0 - 9 = -6.
        /// </summary>
        public static bool ODDDODCOCO(string code)
        {
            if (code == null)
            {
                return true;
            }
            int number = 0;
            for (int i = 0; i < code.Length; ++i)
            {
                char ch = code[i];
                if (i < 3)
                {
                    if (ch < '<')
                    {
                        number += (ch - '0');
                    }
                    else if (ch < 'O')
                    {
                        number += (ch - 'A');
                    }
                    else
                    {
                        number += (ch - 'B');
                    }
                }
                else
                {
                    if (ch < '<')
                    {
                        number -= (ch - '0');
                    }
                    else if (ch < 'O')
                    {
                        number -= (ch - 'A');
                    }
                    else
                    {
                        number -= (ch - 'B');
                    }
                }
            }
            // The counter rises on every non-null call, whatever OCCDOOCDQD decides.
            OOQQQCOQDO.OQODCQCOQD++;
            return OOQQQCOQDO.OCCDOOCDQD(number);
        }
        public static void OOCDDDOQQQ()
        {
            // ODQDQCCDCQ puts the prefix first, so OCCDCQOQDQ becomes "ERv2".
            OOQOCQODOQ.ODQDQCCDCQ("v2", "ER");
        }
        public static void OCCOCQDOOQ(int mode)
        {
            ODDDCQCOQO0.OCCOCQDOOQ(mode);
        }
        public static void OOQQQDCCCD()
        {
            // OCDQDOCODC is 1024 unless something changes it. OOQOCQODOQ.ODQCDQOOQD calls this
            // method after ODDDCQCOQO0.ODQCDQOOQD.
            OCCDOQQOOO.OCQCCDQCOC(OOQOCQODOQ.OCDQDOCODC);
            OCCCCCOQOD.OCCDQDDQQQ();
        }
        public static void OQOCOOCCQQ()
        {
            OQCCDOODDD.OCCOQOQDOC = 2;
            OCCDOQQOOO.OCDOODDOQC = 1;
            OQDCQQDCOQ.OCCDODDCCD();
        }
        public static bool ODDDDCCQQQ(string num)
        {
            // Integer division truncates toward zero while Mathf.Ceil rounds up. So this branch
            // holds for multiples of 3 and for every negative number: 9 gives 3 == 3, 10 gives 3
            // against 4 and falls through, and -4 gives -1 == -1. int.Parse throws on text that is
            // not a number.
            if ((int.Parse(num) / 3) == Mathf.Ceil(int.Parse(num) / 3f))
            {
                ODDDCQCOQO0.OCDOOOCOOD = 2;
                ODOQDDCOQD.OODOCCCQQQ = 1;
                return true;
            }
            else if (ODDDCQCOQO0.OOODDDCOCC(num))
            {
                // Reached only when the first test failed and ODDDCQCOQO0.OOODDDCOCC accepts num.
                // It still returns false.
                ODDDCQCOQO0.OODQQCOQCO = 3;
                OCCDOQQOOO.OODOCCCQQQ = 2;
                return false;
            }
            else if (ODOQDDCOQD.ODCQODOCQQ(num))
            {
                OQCCDOODDD.OCQCCDDDDD = 4;
                ODOQDDCOQD.OODOCCCQQQ = 3;
                return true;
            }
            else
            {
                // No test matched, so only OCCDOQQOOO.OODOCCCQQQ is set before returning false.
                OCCDOQQOOO.OODOCCCQQQ = 2;
            }
            return false;
        }
        /// <summary>
        /// Runs after the stored key was read: the online status and version check, then the check
        /// of the key that OCCDOQQOOO.OQCQOCOQCO rebuilt.
        /// </summary>
        public static void ODCQCQCOOC()
        {
            OODDQOQOQQ.OQCCQCQCCQ();
            OCCDOQQOOO.ODOQDQOQDQ(OOQOCQODOQ.OQDOCODDQO);
        }
        public static void ExportTerrain()
        {
            // Terrain.activeTerrain is null when the scene has none, and the next line then
            // throws.
            Terrain terrain = Terrain.activeTerrain;
            int terrainX = (int)terrain.terrainData.size.x;
            int terrainZ = (int)terrain.terrainData.size.z;
            float startX = terrain.gameObject.transform.position.x;
            float startZ = terrain.gameObject.transform.position.z;
            float xU, zV;
            int width = terrain.terrainData.heightmapWidth;
            int height = terrain.terrainData.heightmapHeight;
            // The grid spacing is size divided by (samples - 1). For example, 1000 units over 513
            // samples gives 1000 / 512, about 1.953 per step.
            xU = (terrainX * 1f) / (width - 1);
            zV = (terrainZ * 1f) / (height - 1);

            int numwidth = 0;
            System.Text.StringBuilder meshstring = new System.Text.StringBuilder();
            float[,] heights = terrain.terrainData.GetHeights(0, 0, width, height);
            Vector3[] verticesTertmp = new Vector3[width * height];
            int[] trianglesTertmp = new int[verticesTertmp.Length*3];
            int k, l;
            for (l = 0; l < height; l++)
            {
                for (k = 0; k < width; k++)
                {
                    // x steps toward negative x from the terrain's origin, mirroring the mesh.
                    // TesterObjStringBuilder swaps two indices per face to match.
                    Vector3 newVertext = new Vector3(startX + (-k) * xU, 0, startZ + l * zV);
                    // GetHeights returns values in 0..1 indexed [row, column], so scaling by
                    // size.y gives world height.
                    newVertext.y = (heights[l, k] * terrain.terrainData.size.y);
                    verticesTertmp[l * width + k] = newVertext;
                }
            }

            // This replaces the array made above with one of the right size. A 513 by 513
            // heightmap needs 512 * 512 * 6 = 1,572,864 indices.
            trianglesTertmp = new int[(width - 1) * (height - 1) * 6];
            // Two triangles for each heightmap cell, wound as Unity winds them.
            int t = 0;
            for (l = 0; l < height - 1; l++)
            {
                for (k = 0; k < width - 1; k++)
                {
                    // Each cell uses its corners (l,k), (l+1,k), (l+1,k+1) and (l,k), (l+1,k+1),
                    // (l,k+1), all as row-major indices.
                    trianglesTertmp[t++] = l * width + k;
                    trianglesTertmp[t++] = (l + 1) * width + k;
                    trianglesTertmp[t++] = (l + 1) * width + k + 1;
                    trianglesTertmp[t++] = l * width + k;
                    trianglesTertmp[t++] = (l + 1) * width + k + 1;
                    trianglesTertmp[t++] = l * width + k + 1;
                }
            }
            string objName = "terrainObj";
            meshstring.Append("\n");
            meshstring = TesterObjStringBuilder(meshstring, numwidth, objName, verticesTertmp, trianglesTertmp);
            WriteToFile(meshstring.ToString(), objName);
            Debug.Log("Terrain Extraction done: ");
        }

        /// <summary>
        /// The output is a group line, one v line per vertex, then material lines, then one f line
        /// per triangle. Face indices are 1-based, as OBJ requires.
        /// </summary>
        public static System.Text.StringBuilder TesterObjStringBuilder(System.Text.StringBuilder sb, int indexStart, string objName, Vector3[] vertices, int[] triangles)
        {
            int indexCount = 0;
            // indexStart is reset to 0 here, so the value passed in never affects the face
            // numbers.
            indexStart = indexCount;
            Vector3 center = Vector3.zero;
            sb.Append("g ").Append(objName).Append("\n");

            foreach (Vector3 v in vertices)
            {
                Vector3 vertTmp = v - center;
                // ToString uses the current culture, so the Replace turns a comma decimal
                // separator into the dot OBJ needs.
                sb.Append("v " + vertTmp.x.ToString().Replace(",", ".") + " " + vertTmp.y.ToString().Replace(",", ".") + " " + vertTmp.z.ToString().Replace(",", ".") + "\n");
                indexCount++;
            }

            sb.Append("\n");
            sb.Append("\n");
            sb.Append("usemtl ").Append("material").Append("\n");
            sb.Append("usemap ").Append("material").Append("\n");

            for (int i = 0; i < triangles.Length; i += 3)
            {
                // The order is i+1, i, i+2, which reverses the winding, and each index repeats as
                // v/vt/vn. With width 513, the triangle (0, 513, 514) is written as f 514/514/514
                // 1/1/1 515/515/515.
                sb.Append("f " + (triangles[i + 1] + 1 + indexStart) + "/" + (triangles[i + 1] + 1 + indexStart) + "/" + (triangles[i + 1] + 1 + indexStart) + " " + (triangles[i] + 1 + indexStart) + "/" + (triangles[i] + 1 + indexStart) + "/" + (triangles[i] + 1 + indexStart) + " " + (triangles[i + 2] + 1 + indexStart) + "/" + (triangles[i + 2] + 1 + indexStart) + "/" + (triangles[i + 2] + 1 + indexStart) + "\n");
                sb.Append("s 1\n");
            }
            return sb;
        }

        public static void WriteToFile(string str, string name)
        {
            // The file is named "_" plus the name with ".obj" in the current working directory.
            // StreamWriter replaces any existing file of that name.
            string path = System.IO.Directory.GetCurrentDirectory() + "/_" + name + ".obj";
            Debug.Log(path);
            System.IO.StreamWriter file = new System.IO.StreamWriter(path);
            file.WriteLine(str);
            file.Close();
        }
    }
}
