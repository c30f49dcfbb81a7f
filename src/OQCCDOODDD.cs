/*
 * Background one-line URL fetch and '|' splitting into four private fields, plus registration
 * handling: it builds a query from user name, email, serial and the machine name, sends it, and
 * turns the server's one-line reply into an editor dialog. It also routes a status value into
 * fields of other classes. Its last method clears cells in a terrain's detail layers wherever
 * either of two masks is positive.
 */
using System;
using System.IO;
using System.Threading;
using UnityEditor;
using UnityEngine;
using System.Net;

namespace EasyRoads3DEditor
{
	public class OQCCDOODDD : MonoBehaviour
	{
		public static void ODDOCODOQO()
		{
			Thread thread = new Thread(new ThreadStart(OCOCQDOQDD));
			thread.Start();
		}

		public static void OCOCQDOQDD()
		{
			string url =  ODDDCQCOQO.OOCDODOOQQ;
			try
			{
				WebClient webClient = new WebClient();
				Stream stream = webClient.OpenRead(url);
				StreamReader streamReader = new StreamReader(stream);


				string empty = String.Empty;

				empty += streamReader.ReadLine();
				Debug.Log(empty);

				stream.Close();


				return;
			}
			catch (WebException)
			{
			}
		}

		/// <summary>
		/// Sets ODDDCQCOQO0.OCDOQDODOC to 5 first, so both calls that follow run with that value in
		/// place.
		/// </summary>
		public static void ODQCDQOOQD()
		{
			ODDDCQCOQO0.OCDOQDODOC = 5;
			OOQOCQODOQ.ODQCDQOOQD();
			OCCDOQQOOO.OQCQOCOQCO();
		}

		public static string OOQOOOODCO(string OQCDCQOQCO)
		{
			return OQCCDOODDD.OCQOQCQOOQ(OQCDCQOQCO);
		}

		public static string OCQOQCQOOQ(string OCQQDDOCCD)
		{
			return OQCCDOODDD.ODQQOOODDC(OCQQDDOCCD);
		}

		public static string ODQQOOODDC(string OCDCOCOQOC)
		{
			string[] parts = OCDCOCOQOC.Split(new char[]
			{
				'|'
			});
			OQCCDOODDD.ODDOCODOQO(parts,OCDCOCOQOC);
            return OCDCOCOQOC;
		}

		public static void ODDOCODOQO(string[] OQCDCQOQCO, string OCQQDDOCCD)
		{
			OQCCDOODDD.firstPart = OQCDCQOQCO[0];
			OQCCDOODDD.secondPart = OQCDCQOQCO[1];
			OQCCDOODDD.thirdPart = OQCDCQOQCO[2];
			OQCCDOODDD.fourthPart = OQCDCQOQCO[3];
		}

		public static void OOCDDDOQQQ()
		{
			OOQOCQODOQ.ODQDQCCDCQ("ser", "key");
		}

		public static void OOCDOQCDDC()
		{
			ODDDCQCOQO0.ODQDQCCDCQ("ser", "key");
		}

		/// <summary>
		/// A value of 1 copies this class's OCQCODOQOD text into ODDDCQCOQO.OOCDODOOQQ, the URL
		/// that OCOCQDOQDD later opens, and stores the 1. Any other value goes to
		/// OOQQQCOQDO.OCCOCQDOOQ. In both cases OOQQQCOQDO.OQODCQCOQD is reset to 0 afterwards.
		/// </summary>
		public static void OCCOCQDOOQ(int OOCCCDODDO)
		{
			if (OOCCCDODDO == 1)
			{
				ODDDCQCOQO.OOCDODOOQQ = OQCCDOODDD.OCQCODOQOD;
				ODDDCQCOQO.OQOQDDCDQO = OOCCCDODDO;
			}
			else
			{
				OOQQQCOQDO.OCCOCQDOOQ(OOCCCDODDO);
			}
			OOQQQCOQDO.OQODCQCOQD = 0;
		}

		/// <summary>
		/// Replaces each space with %20 in all three inputs (so "my name" becomes "my%20name"),
		/// then concatenates nine pieces into a query string that also carries
		/// Environment.MachineName. Only the first line of the reply is read. Each reply from "0"
		/// to "6" shows its own dialog and is returned. Any other reply, including null, shows the
		/// connection dialog and is returned as-is. Any exception shows the same dialog and returns
		/// "connec".
		/// </summary>
		public static string ODDOQQODOC(string c, string d, string e)
		{
			string text = "";
			string userName = c.Replace(" ", "%20");
			d = d.Replace(" ", "%20");
			e = e.Replace(" ", "%20");
			string[] parts = new string[9];
			parts[0] = "http://registration.example/temp/registerpiv2_temp.php?username=";
			parts[1] = userName;
			parts[2] = "&email=";
			parts[3] = d;
			parts[4] = "&serial=";
			parts[5] = e;
			parts[6] = "&hardwareid=";
			parts[7] = Environment.MachineName;
			parts[8] = "&flag=true";
			string value = string.Concat(parts);

			try
			{
				WebClient webClient = new WebClient();
				StreamReader streamReader = new StreamReader(webClient.OpenRead(value));
				text = streamReader.ReadLine();
				if (text == "0")
				{
					EditorUtility.DisplayDialog("Registration", "There was a problem with your registration.\r\n\r\nPlease enter your name!", "Close");
					return text;
				}
				if (text == "1")
				{
					EditorUtility.DisplayDialog("Registration", "There was a problem with your registration.\r\n\r\nPlease enter your email!", "Close");
					return text;
				}
				if (text == "2")
				{
					EditorUtility.DisplayDialog("Registration", "There was a problem with your registration.\r\n\r\nNo matching serial found!", "Close");
					return text;
				}
				if (text == "3")
				{
					EditorUtility.DisplayDialog("Registration", "There was a problem with your registration.\r\n\r\nPlease contact us if the error persists!", "Close");
					return text;
				}
				if (text == "4")
				{
					// Reply "4" also resets OQDDOQOCCO.ssssss and passes the parsed 4 on before
					// the thank-you dialog appears.
					OQDDOQOCCO.ssssss = 0;
					ODDDCQCOQO.OCCOCQDOOQ(int.Parse(text));
					EditorUtility.DisplayDialog("Registration", "Thank you for registering your copy of EasyRoads3D!\n\nPlease save your project and restart Unity first before you continue...", "Close");
					return text;
				}
				if (text == "5")
				{
					EditorUtility.DisplayDialog("Registration", "There was a problem with your registration.\r\n\r\nOnly 2 machines supported per license!", "Close");
					return text;
				}
				if (text == "6")
				{
					EditorUtility.DisplayDialog("Registration", "The serial is case sensitive, Please type all alphabetical characters in capitals!", "Close");
					return text;
				}
				EditorUtility.DisplayDialog("Registration", "Could not connect to server! Please try again. If the problem persists you may try again later.\r\n\r\n", "Close");
				return text;
			}
			catch (Exception)
			{
				EditorUtility.DisplayDialog("Registration", "Could not connect to server! Please try again. If the problem persists you may try again later.\r\n\r\n", "Close");
				text = "connec";
			}
			return text;
		}

		public static bool OODQCCQDOC(string num)
		{
			return ODDDCQCOQO0.OOODDDCOCC(num);
		}

		/// <summary>
		/// For each detail prototype, reads the whole layer, zeroes every nonzero cell whose mask
		/// cell is positive, and writes the layer back. Layers are indexed [row, column], which is
		/// why the code reads and writes [k, j]. Arithmetic inside the checked block throws
		/// OverflowException instead of wrapping. With detailResolution 512 and a 1024-wide mask, j
		/// = 100 maps to x = 200.
		/// </summary>
		public static void OCDCDQDQQD(ref TerrainData OODDDQQDOD, float[,] ODQDCQQOCQ, float[,] OQODCDOQQD)
		{
			int num = 0;
			checked
			{
				int num2 = OODDDQQDOD.detailPrototypes.Length;
				for (int i = 0; i < num2; i++)
				{
					int[,] detailLayer = OODDDQQDOD.GetDetailLayer(0, 0, OODDDQQDOD.detailResolution, OODDDQQDOD.detailResolution, i);
					int detailResolution = OODDDQQDOD.detailResolution;
					for (int j = 0; j < detailResolution; j++)
					{
						int detailResolution2 = OODDDQQDOD.detailResolution;
						for (int k = 0; k < detailResolution2; k++)
						{
							if (detailLayer[k, j] != 0)
							{
								// The masks are supersampled by the accuracy; take the cell under this detail cell.
								int x = j * ODQDCQQOCQ.GetLength(0) / detailResolution;
								int y = k * ODQDCQQOCQ.GetLength(1) / detailResolution2;
								if (ODQDCQQOCQ[x, y] > 0f || OQODCDOQQD[x, y] > 0f)
								{
									detailLayer[k, j] = 0;
									num++;
								}
							}
						}
					}
					OODDDQQDOD.SetDetailLayer(0, 0, i, detailLayer);
				}
			}
		}

		public static int OCDOOOCOOD = 0;

		public static int OODOCCCQQQ = 0;

		public static int OCQCCDDDDD = 0;

		public static int OODQQCOQCO = 0;

		public static int OCCDOQDCDD = 0;

		public static int OCCOQOQDOC = 0;

		private static string firstPart;

		private static string secondPart;

		private static string thirdPart;

		private static string fourthPart;

		public static string OCQCODOQOD = "Please enter your email";

		public static int OQODCQCOQD2 = 0;
	}
}
