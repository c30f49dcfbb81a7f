/*
 * Repeats the sibling classes' background-read and pipe-split helpers and holds OODOOQDQCD, the
 * text that OOQQQCOQDO.ODQQQQODCC removes. OCCDODDCCD sets shared flags and then delegates to
 * OCCCCCOQOD.OQCCDDDOQC. OCOODOCDDO spreads the key built by ODQQQQODCC across random strings,
 * using the positions that OCCCCCOQOD.OCCDQDDQQQ copies in, so both must run before it. ODQCOOOODQ
 * rewrites terrain heights at marked map cells through OOQQQCOQDO.OOODQDOCQO.
 */
using System;
using UnityEngine;
using System.Threading;
using System.Net;
using System.IO;

namespace EasyRoads3DEditor {
	public class OQDCQQDCOQ : MonoBehaviour {
		// VARIABLES ===========================================================================================================
		private static string X;
		private static string Y;
		private static string Z;
		private static string W;
		public static int OODCQQQQDC = 0;
		public static string OCQCODOQOD = "No matching serial found!";
		public static string OODOOQDQCD;
		
		// INTRO
		public static void ODDOCODOQO() {
			System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(OCOCQDOQDD));
			thr.Start();
		}
		
		// Online Serial checking
		public static void OCOCQDOQDD() {
			string onlineAssetURL = ODDDCQCOQO.OOCDODOOQQ;
			try {
				WebClient client = new WebClient();
				Stream stream = client.OpenRead(onlineAssetURL);
				StreamReader reader = new StreamReader(stream);	
				String line = "";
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
		
		public static void ODDOQQODOC() {
			OODDQOQOQQ.ODDOQQODOC();
		}
		
		public static void OOCDDDOQQQ() {
			OOQOCQODOQ.ODQDQCCDCQ("ER", "ver");
		}
		
		public static void OCDDCCQCQQ() {
			ODDDCQCOQO0.ODQDQCCDCQ("ver", "My");
		}
		
		// METHODS ===============================================================================================================
		public static void OCCDODDCCD() {
			// OCCCCCOQOD.OQCCDDDOQC then overwrites this field and OOQQQCOQDO.OCQOODOCOC with 2,
			// so only the OCCDOQQOOO.OCDOODDOQC value set here lasts.
			OQCCDOODDD.OCCOQOQDOC = 1;
			OCCDOQQOOO.OCDOODDOQC = 2;
			OOQQQCOQDO.OCQOODOCOC = 1;
			OCCCCCOQOD.OQCCDDDOQC();
		}
		
		// Spreads the key OOQOCQODOQ.OQDOCODDQO over the stored values, one per name in
		// OCCCCCOQOD.ODOCDDODDD: value i holds character i at position OCCDOQQOOO.OCDQCDCCDC[i],
		// the rest drawn from OODDQOQOQQ.ODQDOCDQDQ, so that OCCDOQQOOO.OQCQOCOQCO reads the key back.
		public static void OCOODOCDDO() {
			string key = OOQOCQODOQ.OQDOCODDQO;
			string chars = OODDQOQOQQ.ODQDOCDQDQ;
			// OCCDOQQOOO.OCDQCDCCDC needs at least as many entries as the key has characters.
			OOQQQCOQDO.OQDQQQOQCQ = new string[OCCCCCOQOD.ODOCDDODDD.Length];
			for (int i=0; i<OOQQQCOQDO.OQDQQQOQCQ.Length; i++) {
				// Past the key's end a value is no longer than its index, so the reader skips it.
				int length = i < key.Length ? Math.Max(i, OCCDOQQOOO.OCDQCDCCDC[i]) + 1 : i;
				// With key "ABC" and positions [2,0,5]: value 0 has length 3 with 'A' at index 2;
				// value 1 has length 2 with 'B' at index 0; value 2 has length 6 with 'C' at index
				// 5; value 3 has length 3 and no key character.
				char[] value = new char[length];
				for (int c=0; c<length; c++) {
					// Range(0, chars.Length) can draw any of the 36 characters.
					value[c] = chars[UnityEngine.Random.Range(0, chars.Length)];
				}
				if (i < key.Length) {
					value[OCCDOQQOOO.OCDQCDCCDC[i]] = key[i];
				}
				OOQQQCOQDO.OQDQQQOQCQ[i] = new string(value);
			}
		}
		
		public static void ODQCOOOODQ( Texture2D tex, float[,] OCCODDODCC, float[,] OQODCDOQQD, float[,] OODOQCODOD, int mapWidth, int mapHeight, int accuracy, int OQQCDDCOQD, TerrainData OODDDQQDOD ) {
			// Get terrain heights from terrain
			float[,] height = OODDDQQDOD.GetHeights(0,0,OODDDQQDOD.heightmapHeight,OODDDQQDOD.heightmapWidth);
			int pixelsChanged = 0;
			for (int wPos=0; wPos<mapWidth; wPos++) {
				for (int hPos=0; hPos<mapHeight; hPos+=1) {
					if (OCCODDODCC[wPos,hPos] != 0 ) {
						// Several map cells fall on one heightmap point through integer division
						// (with accuracy 4, cells 0 to 3 share point 0). Each cell blends from the
						// height the previous cell left, so the effects compound.
						float isSea = OOQQQCOQDO.OOODQDOCQO(wPos,hPos, height[hPos/accuracy,wPos/accuracy], OQODCDOQQD, OQQCDDCOQD, mapWidth, mapHeight, OODOQCODOD);
						// -1 means no nonzero cell lay within reach, and the height is left as it
						// was.
						if (isSea!=-1) {
							height[hPos/accuracy,wPos/accuracy] = isSea;
							pixelsChanged++;
						}
					}
				}
			}
			// All changes are written back in a single call.
			OODDDQQDOD.SetHeights(0,0, height);
		}
	}
}
