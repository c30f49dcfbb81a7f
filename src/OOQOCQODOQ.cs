/*
 * These static editor helpers read a stored value from a fixed subkey of HKEY_LOCAL_MACHINE. The
 * value lands in one of several fields, depending on which value name exists first. The helpers
 * also write key values to both the registry and EditorPrefs, and send a web request whose
 * one-line reply picks one class's OOCDDDOQQQ. The split and divisibility helpers mirror
 * ODDDCQCOQO but set different counter values. OCCDCQOQDQ, the first value name OQCQOCOQCO looks
 * up, comes from OOCDDDOQQQ ("ERver"), ODDDCQCOQO.OOCDDDOQQQ ("ERv2") or OQCQCCDQDQ. ODOQDQOQDQ
 * runs ODDDCQCOQO.ODDDODCOCO over ten key parts held by ODDDCQCOQO0, which raises
 * OOQQQCOQDO.OQODCQCOQD.
 */
using System;
using UnityEditor;
using UnityEngine;

namespace EasyRoads3DEditor
{
    public class OOQOCQODOQ : MonoBehaviour
    {
        public static string ODQDDQCQQC = "avsvdgsav2";
        /// <summary>
        /// OQCQOCOQCO fills at most one of these targets with a registry value on each call.
        /// </summary>
        public static string OQDOQDOCDO = "";
        public static string OQDOQDOCDOODDDCQCOQO = "";
        public static string OQDOQDOCDOOOQOCQODOQ = "";
        public static string OQDOQDOCDOOQDCQQDCOQ = "";
        public static string OQDOQDOCDOOODDQOQOQQ = "";
        public static string OQDOQDOCDOOOQQQCOQDO = "";
        public static string OQDOQDOCDOOCCDOQQOOO = "";
        public static string OQDOQDOCDOOQCCDOODDD = "";
        public static string OQDOQDOCDOOCCCCCOQOD = "";
        public static string OQDOQDOCDOODOQDDCOQD = "";
        /// <summary>
        /// The registry value name looked up first. ODQDQCCDCQ and OQCQCCDQDQ assign it.
        /// </summary>
        public static string OCCDCQOQDQ = "";
        /// <summary>
        /// These further value names are tried in order when the earlier ones are absent.
        /// </summary>
        public static string OCODCDQDDD = "";
        public static string OCDOOQQQCQ = "";
        public static string OQQCCQDCOC = "";
        public static string ODQCDDDCDO = "";
        public static string OCDQDCCOQQ = "";
        public static string OOOODQCQDO = "";
        public static string OOOOQQODDC = "";
        public static string ODOQOCOCCO = "";
        public static string OQCODCCQOO = "";
        /// <summary>
        /// OQCQCCDQDQ compares a key against these candidates.
        /// </summary>
        public static string OOQOQDDOCO = "";
        public static string OODCOOOCCC = "";
        public static string OCODCQDDQQ = "";
        public static string ODDOCOQCQO = "";
        public static string ODODDDQDOQ = "";
        public static string OQOCDQCDDQ = "";
        public static string OODQCCQQCD = "";
        public static string ODQDOCQCOO = "";
        public static string ODDCCDQOCC = "";
        public static string OCOQQDCDCO = "";
        public static string OQQQQDOQCO = "";
        public static string OODQDCCQOC = "";
        public static string OCCCQCQCCD = "";
        /// <summary>
        /// The two-parameter ODDOCODOQO fills these from pieces 0 to 3 of a pipe-separated value.
        /// </summary>
        public static string myOOCCDQOCQC;
        public static string myODQCOODQCD;
        public static string myOQQQDDCDOD;
        public static string myOQDCDDCCCD;
        /// <summary>
        /// ODDDCQCOQO.OOQQQDCCCD passes this value to OCCDOQQOOO.OCQCCDQCOC.
        /// </summary>
        public static int OCDQDOCODC = 1024;
        public static int OCDOOOCOOD = 0;
        public static int OODOCCCQQQ = 0;
        public static int OCQCCDDDDD = 0;
        public static int OODQQCOQCO = 0;
        public static int OCCDOQDCDD = 0;
        /// <summary>
        /// OOOODCDQDO stores a snapshot of realtimeSinceStartup here.
        /// </summary>
        public static float ODOOOCQOOC;
        /// <summary>
        /// ODDDCQCOQO.ODCQCQCOOC hands this to OCCDOQQOOO.ODOQDQOQDQ, and OCCOCQDOOQ always resets
        /// it to empty.
        /// </summary>
        public static string OQDOCODDQO;

        /// <summary>
        /// The overload without parameters starts the download thread. The overload taking parts
        /// only stores them.
        /// </summary>
        public static void ODDOCODOQO()
        {
            System.Threading.Thread thread = new System.Threading.Thread(OCOCQDOQDD);
            thread.Start();
        }
        public static void OCOCQDOQDD()
        {
            // The URL comes from ODDDCQCOQO, so OCCOCQDOOQ(5) must run before this thread starts.
            // Only the first line of the reply is logged.
            string url = ODDDCQCOQO.OOCDODOOQQ;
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
        }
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
            // There is no null check. The value needs at least four '|'-separated parts, or
            // parts[3] throws IndexOutOfRangeException.
            string[] strArray = value.Split(new[] { '|' });
            ODDOCODOQO(strArray, value);
            return value;
        }
        public static void ODDOCODOQO(string[] parts, string value)
        {
            myOOCCDQOCQC = parts[0];
            myODQCOODQCD = parts[1];
            myOQQQDDCDOD = parts[2];
            myOQDCDDCCCD = parts[3];
        }
        public static void OOCDDDOQQQ()
        {
            // The prefix goes first, giving "ERver".
            ODQDQCCDCQ("ver", "ER");
        }
        public static void OOOODCDQDO()
        {
            // This counts seconds since startup in real time, so time scale and pausing do not
            // affect it.
            ODOOOCQOOC = UnityEngine.Time.realtimeSinceStartup;
        }
        public static void ODQCDQOOQD()
        {
            // ODDDCQCOQO0 runs first, then ODDDCQCOQO passes OCDQDOCODC on and calls OCCCCCOQOD.
            ODDDCQCOQO0.ODQCDQOOQD();
            ODDDCQCOQO.OOQQQDCCCD();
        }
        /// <summary>
        /// The first matching candidate is copied into OCCDCQOQDQ. A key that matches none leaves
        /// OCCDCQOQDQ as it was.
        /// </summary>
        public static void OQCQCCDQDQ(string key)
        {
            if (key == OOQOQDDOCO)
            {
                OCCDCQOQDQ = OOQOQDDOCO;
            }
            else if (key == OOQOQDDOCO)
            {
                OCCDCQOQDQ = OODCOOOCCC;
            }
            else if (key == OCODCQDDQQ)
            {
                OCCDCQOQDQ = OCODCQDDQQ;
            }
            else if (key == ODDOCOQCQO)
            {
                OCCDCQOQDQ = ODDOCOQCQO;
            }
            else if (key == ODODDDQDOQ)
            {
                OCCDCQOQDQ = ODODDDQDOQ;
            }
            else if (key == OQOCDQCDDQ)
            {
                OCCDCQOQDQ = OQOCDQCDDQ;
            }
            else if (key == OODQCCQQCD)
            {
                OCCDCQOQDQ = OODQCCQQCD;
            }
            else if (key == ODQDOCQCOO)
            {
                OCCDCQOQDQ = ODQDOCQCOO;
            }
            else if (key == ODDCCDQOCC)
            {
                OCCDCQOQDQ = ODDCCDQOCC;
            }
        }
        public static void ODQDQCCDCQ(string suffix, string prefix)
        {
            // For example, ("v2", "ER") yields "ERv2".
            OCCDCQOQDQ = prefix + suffix;
        }
        public static void OQCQOCOQCO()
        {
            // This only runs in the Windows editor. On other platforms every target field keeps
            // its value.
            if (UnityEngine.Application.platform == RuntimePlatform.WindowsEditor)
            {
                try
                {
                    string registeryPath = "SOFTWARE\\EasyRoads3D";
                    // CreateSubKey opens the subkey or creates it. Writing under
                    // HKEY_LOCAL_MACHINE usually needs elevated rights, and the catch below
                    // swallows that failure.
                    Microsoft.Win32.RegistryKey pathKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(registeryPath); // create subkey for registery 
                    // GetValue returns null for a missing name. The else-if chain stops at the
                    // first name that exists, so one call fills only one field. A value that is
                    // not a string throws InvalidCastException, which the catch absorbs.
                    if ((string)pathKey.GetValue(OCCDCQOQDQ) != null)
                    {
                        OQDOQDOCDOOOQQQCOQDO = (string)pathKey.GetValue(OCCDCQOQDQ);
                    }
                    else if ((string)pathKey.GetValue(OCODCDQDDD) != null)
                    {
                        OQDOQDOCDOODDDCQCOQO = (string)pathKey.GetValue(OCODCDQDDD);
                    }
                    else if ((string)pathKey.GetValue(OCDOOQQQCQ) != null)
                    {
                        OQDOQDOCDOOOQOCQODOQ = (string)pathKey.GetValue(OCDOOQQQCQ);
                    }
                    else if ((string)pathKey.GetValue(OQQCCQDCOC) != null)
                    {
                        OQDOQDOCDOOQDCQQDCOQ = (string)pathKey.GetValue(OQQCCQDCOC);
                    }
                    else if ((string)pathKey.GetValue(ODQCDDDCDO) != null)
                    {
                        OQDOQDOCDOOODDQOQOQQ = (string)pathKey.GetValue(ODQCDDDCDO);
                    }
                    else if ((string)pathKey.GetValue(OCCDCQOQDQ) != null)
                    {
                        OQDOQDOCDO = (string)pathKey.GetValue(OCCDCQOQDQ);
                    }
                    else if ((string)pathKey.GetValue(OCDQDCCOQQ) != null)
                    {
                        OQDOQDOCDOOCCDOQQOOO = (string)pathKey.GetValue(OCDQDCCOQQ);
                    }
                    else if ((string)pathKey.GetValue(OOOODQCQDO) != null)
                    {
                        OQDOQDOCDOOQCCDOODDD = (string)pathKey.GetValue(OOOODQCQDO);
                    }
                    else if ((string)pathKey.GetValue(OOOOQQODDC) != null)
                    {
                        OQDOQDOCDOOCCCCCOQOD = (string)pathKey.GetValue(OOOOQQODDC);
                    }
                }
                catch (Exception) { }
            }
        }
        public static void ODOCDCOCCD()
        {
            // Username, email and serial are built as empty strings here, so the query carries
            // only the machine name as hardwareid and the flag.
            string username = "";
            string email = "";
            string serialKey = "";
            string url = "http://www.licence-server.example/temp/.php?username=" + username + "&email=" + email + "&serial=" + serialKey + "&hardwareid=" + Environment.MachineName + "&flag=true";
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                System.IO.Stream stream = client.OpenRead(url);
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                string data = "";
                // Only the reply's first line is compared. The first equal string wins, and a
                // reply matching none calls nothing.
                data = reader.ReadLine();
                Debug.Log(data);
                if (data == "QOOQDQODD")
                {
                    OCCCCCOQOD.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOOD")
                {
                    OQDCQQDCOQ.OOCDDDOQQQ();
                }
                else if (data == "QOOODQDOD")
                {
                    OODDQOQOQQ.OOCDDDOQQQ();
                }
                else if (data == "QDOQDQOOD")
                {
                    OOQQQCOQDO.OOCDDDOQQQ();
                }
                else if (data == "QODQDQOOD")
                {
                    OCCDOQQOOO.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOOD")
                {
                    OQCCDOODDD.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQQOD")
                {
                    ODOQDDCOQD.OOCDDDOQQQ();
                }
                else if (data == "QOOODQOOD")
                {
                    ODDDCQCOQO0.OOCDDDOQQQ();
                }
                else if (data == "QOOQOQOOD")
                {
                    OODDQOQOQQ.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOOD")
                {
                    OQDCQQDCOQ.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOOD")
                {
                    OOCDDDOQQQ();
                }
                else if (data == "QOOOOQOOD")
                {
                    ODOQDDCOQD.OOCDDDOQQQ();
                }
                else if (data == "QOOQDDOOD")
                {
                    OCCCCCOQOD.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOOD")
                {
                    ODDDCQCOQO0.OOCDDDOQQQ();
                }
                else if (data == "QOQQDQOOD")
                {
                    OQCCDOODDD.OOCDDDOQQQ();
                }
                else if (data == "QODODQOOD")
                {
                    OCCDOQQOOO.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOQD")
                {
                    OOQQQCOQDO.OOCDDDOQQQ();
                }
                else if (data == "QQOQDQOOD")
                {
                    OODDQOQOQQ.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQODD")
                {
                    OQDCQQDCOQ.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQOOD")
                {
                    OOCDDDOQQQ();
                }
                else if (data == "QOOQDQQOD")
                {
                    ODDDCQCOQO.OOCDDDOQQQ();
                }
                else if (data == "QOOODQOOD")
                {
                    ODDDCQCOQO0.OOCDDDOQQQ();
                }
                else if (data == "QOOQDQQOD")
                {
                    ODOQDDCOQD.OOCDDDOQQQ();
                }
                else if (data == "QODQDQOOD")
                {
                    OQCCDOODDD.OOCDDDOQQQ();
                }
                stream.Close();
            }
            catch (System.Net.WebException) { }
        }
        public static void ODDOQQODOC()
        {
            // The registry copy is written only in the Windows editor, and any exception there is
            // swallowed. The EditorPrefs copy below is always written.
            if (UnityEngine.Application.platform == RuntimePlatform.WindowsEditor)
            {
                try
                {
                    string registeryPath = "SOFTWARE\\EasyRoads3D";
                    Microsoft.Win32.RegistryKey pathKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(registeryPath); // create subkey for registery 
                    // Value names come from OCCCCCOQOD.ODOCDDODDD, and values come from
                    // OOQQQCOQDO.OQDQQQOQCQ at the same index. The second array must be at least
                    // as long as the first.
                    pathKey.SetValue("keyv2", OQDDOQOCCO.OCQCODDOOQ);
                    for (int i = 0; i < OCCCCCOQOD.ODOCDDODDD.Length; i++)
                    {
                        pathKey.SetValue(OCCCCCOQOD.ODOCDDODDD[i], OOQQQCOQDO.OQDQQQOQCQ[i]);
                    }
                }
                catch (Exception) { }
            }
            EditorPrefs.SetString("keyv2", OQDDOQOCCO.OCQCODDOOQ);
            // This loop is outside any try, so a shorter value array throws
            // IndexOutOfRangeException to the caller here.
            for (int i = 0; i < OCCCCCOQOD.ODOCDDODDD.Length; i++)
            {
                EditorPrefs.SetString(OCCCCCOQOD.ODOCDDODDD[i], OOQQQCOQDO.OQDQQQOQCQ[i]);
            }
        }
        public static void OCCOCQDOOQ(int mode)
        {
            // Mode 5 sets the separators and copies the download URL into ODDDCQCOQO. Any other
            // mode sets "-" and calls ODDDCQCOQO0.OQDQDDCDDD instead.
            if (mode == 5)
            {
                OQDCQQDCOQ.OODOOQDQCD = "_";
                OCCDOQQOOO.OOCQODDDDQ = "-";
                ODDDCQCOQO.OOCDODOOQQ = ODOQDDCOQD.OCQCODOQOD;
                ODDDCQCOQO.OQOQDDCDQO = mode;
            }
            else
            {
                OQDCQQDCOQ.OODOOQDQCD = "-";
                ODDDCQCOQO0.OQDQDDCDDD();
            }
            OQDOCODDQO = "";
        }
        public static void ODOQDQOQDQ(string value)
        {
            // ODDDODCOCO already adds one to OOQQQCOQDO.OQODCQCOQD for each non-null part, and
            // each true result adds one more here. A non-null part judged true adds 2, one judged
            // false adds 1, and a null part adds 1.
            ODOQDDCOQD.OCODQOCDCQ = false;
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.myOOCCDQOCQC)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.myODQCOODQCD)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.myOQQQDDCDOD)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.myOQDCDDCCCD)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.OOQDDCDQOC)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.OCOCQQCDOQ)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.ODDQOQOQDQ)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.OQQDOCDQCC)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.OCDDDCCOQD)) { OOQQQCOQDO.OQODCQCOQD += 1; }
            if (ODDDCQCOQO.ODDDODCOCO(ODDDCQCOQO0.myOOCCDQOCQC0)) { OOQQQCOQDO.OQODCQCOQD += 1; }
        }
        public static bool OOQQOOOCQC(string num)
        {
            // This uses the same divisibility test as ODDDCQCOQO.ODDDDCCQQQ but sets different
            // values. For num "9", ODDDCQCOQO0.OCDOOOCOOD becomes 4, ODOQDDCOQD.OODOCCCQQQ becomes
            // 3, and the method returns true.
            if ((int.Parse(num) / 3)==Mathf.Ceil(int.Parse(num) / 3f))
            {
                ODDDCQCOQO0.OCDOOOCOOD = 4;
                ODOQDDCOQD.OODOCCCQQQ = 3;
                return true;
            }
            else if (ODDDCQCOQO0.OOODDDCOCC(num))
            {
                ODDDCQCOQO0.OODQQCOQCO = 2;
                OCCDOQQOOO.OODOCCCQQQ = 1;
                return false;
            }
            else if (ODOQDDCOQD.ODCQODOCQQ(num))
            {
                OQCCDOODDD.OCQCCDDDDD = 3;
                ODOQDDCOQD.OODOCCCQQQ = 4;
                return true;
            }
            else
            {
                // No test matched, so ODDDCQCOQO0.OODQQCOQCO is cleared to 0 and false is
                // returned.
                ODDDCQCOQO0.OODQQCOQCO = 0;
            }
            return false;
        }
        public static bool OOQOCOQDCO(string num)
        {
            // The same three-stage test again. Here "9" sets ODDDCQCOQO0.OCDOOOCOOD to 3 and
            // ODOQDDCOQD.OODOCCCQQQ to 1.
            if ((int.Parse(num) / 3) == Mathf.Ceil(int.Parse(num) / 3f))
            {
                ODDDCQCOQO0.OCDOOOCOOD = 3;
                ODOQDDCOQD.OODOCCCQQQ = 1;
                return true;
            }
            else if (ODDDCQCOQO0.OOODDDCOCC(num))
            {
                // ODDDCQCOQO0.OOODDDCOCC accepted num. The two counters become 1 and the result is
                // false.
                ODDDCQCOQO0.OCCDOQDCDD = 1;
                OCCDOQQOOO.OCQCCDDDDD = 1;
                return false;
            }
            else if (ODOQDDCOQD.ODCQODOCQQ(num))
            {
                OQCCDOODDD.OODOCCCQQQ = 2;
                ODOQDDCOQD.OCDOOOCOOD = 3;
                return true;
            }
            else
            {
                // With no match, only OCCDOQQOOO.OCCDOQDCDD is set, to 4, and false is returned.
                OCCDOQQOOO.OCCDOQDCDD = 4;
            }
            return false;
        }
    }
}
