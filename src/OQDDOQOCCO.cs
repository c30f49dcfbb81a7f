/*
 * Draws a registration form in the editor until a key is present and returns the stored key, which
 * stays empty until registration succeeds. On its first call it runs a version check that may
 * offer a download page. It uses GUILayout, so it must be called from within a GUI pass.
 */
using UnityEngine;
using UnityEditor;
using System;
using EasyRoads3D;
using EasyRoads3DEditor;

namespace EasyRoads3DEditor
{
	public class OQDDOQOCCO
	{
		public static bool a = false;
		public static int ssssss = 0;
		
		private static string userName="";
		private static string userEmail="";
		
		public static string ffffffff="";
		public static string OCQCODDOOQ = "";
		public static string invoiceno = "";
		
		public static string OCQCDOCCCO(string version)
		{
			// When OQDOCCDCDD.er3 is false, the stored keyv2 is cleared on every call.
			if (!OQDOCCDCDD.er3) { UnityEditor.EditorPrefs.SetString("keyv2",""); }			
			if (OQDOCCDCDD.debugFlag) { Debug.Log("Debug start"); }

			// ssssss limits the version check to one run while the statics live, unless debugFlag
			// forces it on each call.
			if (ssssss == 0 || OQDOCCDCDD.debugFlag )
			{						
				OOQQQCOQDO.ODQCDQOOQD(version);
				// A non-empty OQQQQOCCOQ is treated as the download address offered in the dialog.
				if (OODDQOQOQQ.OQQQQOCCOQ != "")
				{
					if (EditorUtility.DisplayDialog("Version Update", "A new version of EasyRoads3D is available. Would you like to download it now?", "Yes", "No"))
					{
						Application.OpenURL(OODDQOQOQQ.OQQQQOCCOQ);	
					}
				}

				if (OQDOCCDCDD.debugFlag) { Debug.Log("Step 1 check OS"); }
				
				ssssss = 1;
			}

			if (ffffffff.Length == 0) {		
				EditorGUILayout.Space();
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label(" Please register:");
				EditorGUILayout.EndHorizontal();
				EditorGUILayout.Space();
				
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label("Name",GUILayout.Width(75));
				userName=GUILayout.TextField(userName, GUILayout.Width(150));
				EditorGUILayout.EndHorizontal();
				
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label("Email",GUILayout.Width(75));
				userEmail=GUILayout.TextField(userEmail, GUILayout.Width(150));
				EditorGUILayout.EndHorizontal();
				
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label("Licence key",GUILayout.Width(75));
				OCQCODDOOQ=GUILayout.TextField(OCQCODDOOQ, GUILayout.Width(150));
				EditorGUILayout.EndHorizontal();
				
				EditorGUILayout.Space();
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label("",GUILayout.Width(75));
				
				if (GUILayout.Button("Register",GUILayout.Width(150)))
				{						
						// Only a result of "4" stores the key in EditorPrefs and in ffffffff,
						// which hides the form on the next pass. Any other result leaves the typed
						// fields in place.
						string result =OQCCDOODDD.ODDOQQODOC(userName,userEmail,OCQCODDOOQ);
						if(result =="4")
						{
						EditorPrefs.SetString("keyv2",OCQCODDOOQ);
						ffffffff = OCQCODDOOQ;
						}
				}
				
				EditorGUILayout.EndHorizontal();
			}	

			return ffffffff;
		}
		
		public static void SetTextures (GUISkin skin)
		{	
		}
	}
}
