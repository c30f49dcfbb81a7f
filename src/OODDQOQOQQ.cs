/*
 * Repeats the same background-read and pipe-split helpers as its sibling classes and handles code
 * 3 in the chained OCCOCQDOOQ dispatch. OQCQQDCQCO makes a blocking request carrying
 * ODDDCQCOQO.ODDCQODQOC, the machine name and OOQQQCOQDO.version. It then dispatches on the first
 * '|' field of the reply's first line to methods of several classes, keeping the second field in
 * OQQQQOCCOQ. OOODCCQQCC copies ten entries of OCCDOQQOOO.OOCCQDDQDQ into ODDDCQCOQO0. ODQDOCDQDQ
 * is the character set that other classes draw random characters from.
 */
using System;
using UnityEngine;
using System.Threading;
using System.Net;
using System.IO;

namespace EasyRoads3DEditor {
	public class OODDQOQOQQ : MonoBehaviour {
		// VARIABLES ===========================================================================================================
		private static string X;
		private static string Y;
		private static string Z;
		private static string W;
		public static string OCQCODOQOD = "No matching serial found!";
		/// <summary>
		/// 36 characters. OOQQQCOQDO.ODQQQQODCC draws with Range(0, Length-1), whose upper bound is
		/// exclusive, so it picks indexes 0 to 34; OQDCQQDCOQ.OCOODOCDDO uses Range(0, Length),
		/// which picks 0 to 35.
		/// </summary>
		public static string ODQDOCDQDQ = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		/// <summary>
		/// Keeps its previous value when a reply has no second field.
		/// </summary>
		public static string OQQQQOCCOQ = "";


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
			OOQOCQODOQ.ODDOQQODOC();
		}
		
		public static void OOCDDDOQQQ() {
			OOQOCQODOQ.ODQDQCCDCQ("key", "ER");
		}
		
		public static void OOCDOQCDDC() {
			ODDDCQCOQO0.ODQDQCCDCQ("my", "Ver");
		}
		
		public static void OCCOCQDOOQ(int OOCCCDODDO) {	
			if (OOCCCDODDO == 3) {
				// Code 3 points the read address at ODDDCQCOQO0.OCQCODOQOD and records the code.
				// Any other code moves one step along the chain: OOQQQCOQDO handles 2, this class
				// handles 3, and OCCCCCOQOD handles 4.
				ODDDCQCOQO.OOCDODOOQQ = ODDDCQCOQO0.OCQCODOQOD;
				ODDDCQCOQO.OQOQDDCDQO = OOCCCDODDO;
			} else {
				OOQOCQODOQ.OCCOCQDOOQ(OOCCCDODDO);	
			}
		}	
		
		public static void OQCCQCQCCQ() {
			if (EasyRoads3D.OQDOCCDCDD.debugFlag) Debug.Log("Debug: " + ODDDCQCOQO.ODDCQODQOC + " - " + Environment.MachineName);
			// version is set by OOQQQCOQDO.ODQCDQOOQD; until that runs it is null and is
			// concatenated as empty text.
			string onlineAssetURL =  "http://www.licensing.example/temp/test3.php?s=" + ODDDCQCOQO.ODDCQODQOC  + "&hid=" + Environment.MachineName + "&version=" + OOQQQCOQDO.version;
			try {
				WebClient client = new WebClient();
				// Unlike OCOCQDOQDD, this call runs on the caller's thread and blocks until the
				// server answers.
				Stream stream = client.OpenRead(onlineAssetURL);
				StreamReader reader = new StreamReader(stream);	
				String line = "";
				line = reader.ReadLine();
				// A reply "6|abc" sets OQQQQOCCOQ to "abc" and dispatches on "6".
				String[] returnStr = line.Split('|');
				if (returnStr.Length>1) OQQQQOCCOQ = returnStr[1]; 
				line = returnStr[0];
				// Codes 5, 8, 13, 16 and 21, and any text outside 0 to 23, change nothing. Several
				// codes share a handler: 3, 11 and 18 call this class's OOCDDDOQQQ; 2 and 9 call
				// OQDCQQDCOQ's; 1 and 23 call OOQOCQODOQ's. Handlers that take a string receive
				// the code text.
				if (line=="0") {
					OQCCDOODDD.OOCDDDOQQQ();
				} else if (line=="1") { 
					OOQOCQODOQ.OOCDDDOQQQ();
				} else if (line=="2") { 
					OQDCQQDCOQ.OOCDDDOQQQ();
				} else if (line=="3") { 
					OOCDDDOQQQ();
				} else if (line=="4") { 
					OQCCDOODDD.OODQCCQDOC(line);
				} else if (line=="5") { 
					// do nothing
				} else if (line=="6") { 
					ODOQDDCOQD.ODCQODOCQQ(line);
				} else if (line=="7") { 
					ODDDCQCOQO0.OOODDDCOCC(line);
				} else if (line=="8") { 
					// do nothing
				} else if (line=="9") { 
					OQDCQQDCOQ.OOCDDDOQQQ();
				} else if (line=="10") { 
					ODDDCQCOQO.ODDDDCCQQQ(line);
				} else if (line=="11") { 
					OOCDDDOQQQ();
				} else if (line=="12") { 
					OOQQQCOQDO.OOCDDDOQQQ();
				} else if (line=="13") { 
					// do nothing
				} else if (line=="14") { 
					ODDDCQCOQO0.OOCDODQCCQ(line);
				} else if (line=="15") { 
					OOQOCQODOQ.OOQOCOQDCO(line);
				} else if (line=="16") { 
					// do nothing
				} else if (line=="17") { 
					OQCCDOODDD.OODQCCQDOC(line);					
				} else if (line=="18") { 
					OOCDDDOQQQ();
				} else if (line=="19") { 
					OOQOCQODOQ.OOQQOOOCQC(line);
				} else if (line=="20") { 
					OQCCDOODDD.OODQCCQDOC(line);
				} else if (line=="21") { 
					// do nothing
				} else if (line=="22") { 
					ODOQDDCOQD.ODCQODOCQQ(line);
				} else if (line=="23") { 
					OOQOCQODOQ.OOCDDDOQQQ();
				}
				stream.Close();
			} catch ( WebException ) { 
				if (EasyRoads3D.OQDOCCDCDD.debugFlag) Debug.Log("Debug: d4");
				// A network failure is logged only when debugFlag is set, and is then handed to
				// ODDDCQCOQO.OQOCOOCCQQ.
				ODDDCQCOQO.OQOCOOCCQQ();
			}
		}
		
		// METHODS ===============================================================================================================
		public static void OOODCCQQCC() {
			// OCCDOQQOOO.OOCCQDDQDQ needs at least ten entries; entry 9 goes to myOOCCDQOCQC0.
			ODDDCQCOQO0.myOOCCDQOCQC = OCCDOQQOOO.OOCCQDDQDQ[0];
			ODDDCQCOQO0.myODQCOODQCD = OCCDOQQOOO.OOCCQDDQDQ[1];
			ODDDCQCOQO0.myOQQQDDCDOD = OCCDOQQOOO.OOCCQDDQDQ[2];
			ODDDCQCOQO0.myOQDCDDCCCD = OCCDOQQOOO.OOCCQDDQDQ[3];
			ODDDCQCOQO0.OOQDDCDQOC = OCCDOQQOOO.OOCCQDDQDQ[4];
			ODDDCQCOQO0.OCOCQQCDOQ = OCCDOQQOOO.OOCCQDDQDQ[5];
			ODDDCQCOQO0.ODDQOQOQDQ = OCCDOQQOOO.OOCCQDDQDQ[6];
			ODDDCQCOQO0.OQQDOCDQCC = OCCDOQQOOO.OOCCQDDQDQ[7];
			ODDDCQCOQO0.OCDDDCCOQD = OCCDOQQOOO.OOCCQDDQDQ[8];
			ODDDCQCOQO0.myOOCCDQOCQC0 = OCCDOQQOOO.OOCCQDDQDQ[9];											
		}
	}
}
