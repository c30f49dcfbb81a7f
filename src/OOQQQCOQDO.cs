/*
 * Holds public state filled from a pipe-separated string, plus the version string that OODDQOQOQQ
 * sends. It builds a key string with random characters appended. OCOCCOCDDO and OOODQDOCQO search
 * a square neighbourhood of a grid for its nearest nonzero cell, and OQDCQQDCOQ.ODQCOOOODQ uses
 * the second for height blending. ODQCDQOOQD resets OQODCQCOQD and stores the version before
 * calling into OQCCDOODDD and ODDDCQCOQO. OCCOCQDOOQ handles code 2 and clears
 * OCCDOQQOOO.OOCQODDDDQ before passing any other code to OODDQOQOQQ.
 */
using System;
using UnityEngine;
using System.Threading;
using System.Net;
using System.IO;

namespace EasyRoads3DEditor {
	public class OOQQQCOQDO : MonoBehaviour {
		// VARIABLES ===========================================================================================================
		public static int OQODCQCOQD = 0;

		public static string myOOCCDQOCQC;
		public static string myODQCOODQCD;
		public static string myOQQQDDCDOD;
		public static string myOQDCDDCCCD;
		public static string[] OQDQQQOQCQ;
		public static string version;

		public static int OCQOODOCOC = 0;
		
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
			// Unlike the sibling classes, this class stores the four parts in public fields.
			myOOCCDQOCQC = OQCDCQOQCO[0];
			myODQCOODQCD = OQCDCQOQCO[1];
			myOQQQDDCDOD = OQCDCQOQCO[2];
			myOQDCDDCCCD = OQCDCQOQCO[3];
		}
		
		public static void OOCDDDOQQQ() {
			OOQOCQODOQ.ODQDQCCDCQ("key", "ER");
		}
		
		public static void OOCDOQCDDC() {
			ODDDCQCOQO0.ODQDQCCDCQ("my", "Ver");
		}
		
		public static void ODQCDQOOQD(string ver) {	
			OQODCQCOQD = 0;
			version = ver;
			OQCCDOODDD.ODQCDQOOQD();
			ODDDCQCOQO.ODCQCQCOOC();
		}		
		
		public static void OCCOCQDOOQ(int OOCCCDODDO) {	
			if (OOCCCDODDO == 2) {
				ODDDCQCOQO.OOCDODOOQQ = OQDCQQDCOQ.OCQCODOQOD;
				ODDDCQCOQO.OQOQDDCDQO = OOCCCDODDO;
			} else {
				// Cleared so that, in ODQQQQODCC, each occurrence of OQDCQQDCOQ.OODOOQDQCD is
				// removed rather than replaced, for example "AB-CD" becomes "ABCD" once OODOOQDQCD
				// is "-".
				OCCDOQQOOO.OOCQODDDDQ = "";
				OODDQOQOQQ.OCCOCQDOOQ(OOCCCDODDO);
			}
		}
		
		public static void ODQQQQODCC() {
			// String.Replace throws if OQDCQQDCOQ.OODOOQDQCD is null or empty, so it must be set
			// first, for example by OCCCCCOQOD.OCCOCQDOOQ with code 4.
			OOQOCQODOQ.OQDOCODDQO = OQDDOQOCCO.OCQCODDOOQ.Replace(OQDCQQDCOQ.OODOOQDQCD, OCCDOQQOOO.OOCQODDDDQ);
			// Appends OCDOQDODOC - 1 random characters: 3 appends two, and 0 or 1 append none.
			for (int u=0; u<(ODDDCQCOQO0.OCDOQDODOC-1); u++) {
				OOQOCQODOQ.OQDOCODDQO = OOQOCQODOQ.OQDOCODDQO + OODDQOQOQQ.ODQDOCDQDQ[UnityEngine.Random.Range(0, OODDQOQOQQ.ODQDOCDQDQ.Length-1)];
			}
		}

		public static bool OCCDOOCDQD(int OCCDDOQDDD) {
			// Returns true only when the quotient equals its own Mathf.Round value; every other
			// case returns false.
			if ( (OCCDDOQDDD/OCCDOQQOOO.OCQQQDQCQO + 1f) == Mathf.Round( OCCDDOQDDD/OCCDOQQOOO.OCQQQDQCQO ) ) {
				return false;
			} else if ( OCCDDOQDDD/OCCDOQQOOO.OCQQQDQCQO == Mathf.Round( OCCDDOQDDD/OCCDOQQOOO.OCQQQDQCQO ) ) {
				return true;
			}
			return false;
		}
		
		public static float OCOCCOCDDO(int wPos, int hPos, float[,] ODQDCQQOCQ, int OQDOQCDQDO) {
			float shortest = 1000000f;
			float feature = -1; // change your default value if -1 is TOTALY unexpected in your project
			Vector2 location = new Vector2(wPos * 1.0f, hPos * 1.0f); // current world space location
			int counter = 0;
			// The window runs from offset -r to r-1 on each axis; with r = 2 that is -2 to 1.
			// Cells outside the array are skipped.
			for (int w=0; w<OQDOQCDQDO*2; w++) {
				for (int h=0; h<OQDOQCDQDO*2; h++) {
					int wP = wPos-OQDOQCDQDO+w;
					int hP = hPos-OQDOQCDQDO+h;
					if (wP >= 0 && hP >= 0 && wP < ODQDCQQOCQ.GetLength(0) && hP < ODQDCQQOCQ.GetLength(1) && ODQDCQQOCQ[wP,hP] != 0) {
						float dist = Vector2.Distance(new Vector2(wP*1.0f, hP*1.0f), location);
						// The strict comparison keeps the first cell found at the shortest
						// distance, in scan order. If no nonzero cell is found, -1 is returned.
						if (dist < shortest) {
							shortest = dist;
		        			feature = ODQDCQQOCQ[wP,hP];
						}
					}
					counter++;
				}
			}
			return feature;
		}
		
		public static float OOODQDOCQO(int wPos, int hPos, float currentHeight, float[,] OQODCDOQQD, int OQQCDDCOQD, int mapWidth, int mapHeight, float[,] OODOQCODOD) {			
			float shortest = 1000000f;
			float feature = -1; // change your default value if -1 is TOTALY unexpected in your project
			Vector2 location = new Vector2(wPos * 1.0f, hPos * 1.0f); // current world space location
			int counter = 0;
			for (int w=0; w<OQQCDDCOQD*2; w++) {
				for (int h=0; h<OQQCDDCOQD*2; h++) {
					int wP = wPos-OQQCDDCOQD+w;
					int hP = hPos-OQQCDDCOQD+h;
					// Cells in the last ten rows and columns of the map are never considered.
					if ( wP < mapWidth-10 && hP < mapHeight-10 && wP >=0  && hP >=0 ) {
						if (OQODCDOQQD[wP,hP] != 0) {
							float dist = Vector2.Distance(new Vector2(wP*1.0f, hP*1.0f), location);
							if (dist < shortest) {
								shortest = dist;
		        				float heightDiff = OQODCDOQQD[wP,hP]-currentHeight;
								// The result blends from currentHeight toward the cell's value by
								// the weight at the centre cell: current 0.2, cell 0.6 and weight
								// 0.5 give 0.4. A weight of 0 keeps the current height.
								feature = currentHeight + heightDiff*OODOQCODOD[wPos,hPos];
							}
						}
					}
					counter++;
				}
			}
			return feature;
		}		
	}
}
