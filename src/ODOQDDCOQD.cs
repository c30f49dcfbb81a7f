/*
 * Collects static helpers used by the editor side. They include a background thread that reads and
 * logs the first line from a URL held in another class, a '|' parser that keeps the first four
 * fields, and loading of stored key strings from the Windows registry or from EditorPrefs. There
 * is also a numeric test on a string, a smoothed terrain height sampler and a cross-shaped brush
 * generator. Several members work by writing static fields of other classes rather than returning
 * values, so their effect depends on the order in which callers invoke them.
 */
using System;
using System.Net;
using System.IO;

using System.Text;
using System.Threading;
using UnityEditor;

using UnityEngine;
using Microsoft.Win32;

namespace EasyRoads3DEditor{
public class ODOQDDCOQD:MonoBehaviour
{
	private static String responsePart0;
	private static String responsePart1;

	private static String responsePart2;
	private static String responsePart3;

	public static bool OCODQOCDCQ=false;
	public static int OQODCQCOQD4=0;
	public static String OCQCODOQOD="Only 2 machines allowed per license!";

	public static int regArrayMatch = 1024;
	public static int OCDOOOCOOD = 0;
	public static int OODOCCCQQQ = 0;
	public static int OCQCCDDDDD = 0;

	public static int OODQQCOQCO = 0;
	public static int OCCDOQDCDD = 0;



	/// <summary>
	/// Runs the web read on a new thread so the editor does not wait on the network. The caller
	/// gets no result or signal back.
	/// </summary>
	public static void ODDOCODOQO(){
		Thread oRespThread  = new Thread(new ThreadStart(OCOCQDOQDD));
		oRespThread.Start();
	}

	/// <summary>
	/// Reads only the first line of the response and logs it. A WebException is caught and dropped,
	/// so an unreachable address logs nothing.
	/// </summary>
	public static void OCOCQDOQDD(){

		String oCheckURL = ODDDCQCOQO.OOCDODOOQQ;

		try{
			WebClient webClient = new WebClient();
			Stream strm = webClient.OpenRead(oCheckURL);
			
			StreamReader sr = new StreamReader(strm); // the stream, or remote file requested
			String text = "";
			text = sr.ReadLine ();
			Debug.Log(text);
			strm.Close ();   	
		}
		catch(WebException){
			
		}
	}
	
	/// <summary>
	/// Forwards through OCQOQCQOOQ to ODQQOOODDC, which stores the fields and returns the same
	/// string unchanged.
	/// </summary>
	public static String OOQOOOODCO (String response)   		{
		return OCQOQCQOOQ(response);
	}
	
	public static void OOCDQDQQDC ()   	{
		OQCCDOODDD.OCCOQOQDOC = 2;
		OOQQQCOQDO.OCQOODOCOC = 2;
		OCCDOQQOOO.OCDOODDOQC = 1;
		ODDDCQCOQO0.OOCDODQCCQ ("14");
	}
	
	public static String OCQOQCQOOQ (String response)   	{
		return ODQQOOODDC(response);
	}
	
	/// <summary>
	/// The response must hold at least four '|'-separated fields, for example "a|b|c|d". With
	/// fewer, reading parts[3] in the overload throws, and a null response throws on Split.
	/// </summary>
	public static String ODQQOOODDC (String response)   	{
		String oResponseText = response;
		String[] oInfo = oResponseText.Split('|');

		ODDOCODOQO(oInfo, response);

		return response;
	}

	public static void ODDOCODOQO(String[] parts, String response)
	{
		responsePart0 = parts[0];
		responsePart1 = parts[1];

		responsePart2 = parts[2];
		responsePart3 = parts[3];
	}

	/// <summary>
	/// On the Windows editor this opens or creates the key under LocalMachine, reads keyv2, then
	/// reads each value named in OCCCCCOQOD.ODOCDDODDD. The first missing value returns early,
	/// which leaves later slots null and skips the final copy into ffffffff. Any exception is
	/// swallowed with the same effect. Other platforms read the same names from EditorPrefs.
	/// </summary>
	public static void ODQCDQOOQD ()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			try{
				string oKeyUrl = "SOFTWARE\\EasyRoads3D";
				RegistryKey oKeyRegistry = Registry.LocalMachine.CreateSubKey(oKeyUrl);
				OOQQQCOQDO.OQDQQQOQCQ = new String[OCCCCCOQOD.ODOCDDODDD.Length];

				if((String)oKeyRegistry.GetValue("keyv2")!=null ){ ODDDCQCOQO.ODDCQODQOC = (String)oKeyRegistry.GetValue("keyv2"); }			
				for (int i = 0; i < OCCCCCOQOD.ODOCDDODDD.Length; i++)
				{
					if((String)oKeyRegistry.GetValue(OCCCCCOQOD.ODOCDDODDD[i]) !=null ){ OOQQQCOQDO.OQDQQQOQCQ[i] = (String)oKeyRegistry.GetValue(OCCCCCOQOD.ODOCDDODDD[i]); }else{ return;}
				}
			}
			catch(Exception)
			{
			}
		}else{
			OOQQQCOQDO.OQDQQQOQCQ = new String[OCCCCCOQOD.ODOCDDODDD.Length];
			if (EditorPrefs.GetString("keyv2") != null){ODDDCQCOQO.ODDCQODQOC = EditorPrefs.GetString("keyv2");}
			for (int i2 = 0; i2 < OCCCCCOQOD.ODOCDDODDD.Length; i2++)
			{	
				if (EditorPrefs.GetString(OCCCCCOQOD.ODOCDDODDD[i2]) != null){OOQQQCOQDO.OQDQQQOQCQ[i2] = EditorPrefs.GetString(OCCCCCOQOD.ODOCDDODDD[i2]);}
			}
		}
		// The registration panel checks ffffffff to decide whether its form is still needed.
		OQDDOQOCCO.ffffffff = ODDDCQCOQO.ODDCQODQOC;
	}
	
	public static void OOCDDDOQQQ ()
	{
		OOQOCQODOQ.ODQDQCCDCQ ("ER", "My");
	}
	
	/// <summary>
	/// Mode 0 is handled here by copying a string field and recording the mode. Every other mode is
	/// delegated to OQCCDOODDD.
	/// </summary>
	public static void OCCOCQDOOQ (int mode)
	{
		if (mode == 0)
		{
			ODDDCQCOQO.OOCDODOOQQ = OCCDOQQOOO.OCQCODOQOD;
			ODDDCQCOQO.OQOQDDCDQO = mode;
			return;
		}
		OQCCDOODDD.OCCOCQDOOQ(mode);
	}

	/// <summary>
	/// num must parse as an int, or int.Parse throws. The result compares integer division with
	/// Mathf.Round of the float half, and Mathf.Round sends .5 to the even neighbour. So "4" gives
	/// 2 = 2 and "5" gives 2 = Round(2.5) = 2, both true, while "7" gives 3 against 4, false.
	/// </summary>
	public static bool ODCQODOCQQ (string num)
	{
		string number = num;
		
		if(int.Parse(number)/2==Mathf.Round(int.Parse(number)/2f)){
			OOQOCQODOQ.OCCDOQDCDD = 3;
			OQCCDOODDD.OCQCCDDDDD = 2;
			return true;
		}
		
		OQCCDOODDD.OCQCCDDDDD = 3;
		OOQOCQODOQ.OCDOOOCOOD = 2;
		
		return false;
	}
	
	/// <summary>
	/// Averages nine samples normalised by terrain height. The centre and its four edge neighbours
	/// have weight 1 and the four diagonals 0.75, for a total weight of 8. On flat terrain at
	/// height h this returns 8·(h/size.y)/8 = h/size.y.
	/// </summary>
	public static float OQDOCDDOOQ(int x, int y, TerrainData terrainData)
	{
		float oResult = 0.0f;
		float oHeight = (1 / terrainData.size.y);
		oResult += (terrainData.GetHeight(x, y) * oHeight);
		oResult += (terrainData.GetHeight(x+1, y) * oHeight);
		oResult += (terrainData.GetHeight(x-1, y) * oHeight);
		oResult += (terrainData.GetHeight(x+1, y+1) * oHeight * 0.75f);
		oResult += (terrainData.GetHeight(x-1, y+1) * oHeight * 0.75f);
		oResult += (terrainData.GetHeight(x+1, y-1) * oHeight * 0.75f);
		oResult += (terrainData.GetHeight(x-1, y-1) * oHeight * 0.75f);
		oResult += (terrainData.GetHeight(x, y+1) * oHeight);
		oResult += (terrainData.GetHeight(x, y-1) * oHeight);
		
		return oResult / 8.0f;
	}
	
	/// <summary>
	/// Fills only a cross through the centre, falling linearly toward the edge; every other cell
	/// stays 0. For brushsize 5, offset is 2 and add is 1/3, so one arm reads 1, 0.667, 0.333. Odd
	/// sizes keep the cross symmetric; an even size leaves its last row and column empty.
	/// </summary>
	public static float[,] OCQCCQCODC(int brushsize)
	{
		// For brushsize 1, offset is 0 and the loop does not run, leaving a single cell of 1.
		int offset= Mathf.FloorToInt((brushsize*1.0f-1.0f)/2.0f);
		float[,] newArray=new float[brushsize,brushsize];
		newArray[offset, offset]=1f;
		float add=1f/(offset+1);
		
		for (int j=0;j<offset;j++)
		{
			newArray[offset-j-1, offset]= 1f-(j+1)*add;
			newArray[offset+1+j, offset]= 1f-(j+1)*add;
			newArray[offset, offset-j-1]= 1f-(j+1)*add;
			newArray[offset, offset+1+j]= 1f-(j+1)*add;
		}
		
		return newArray;
	}
}
}
