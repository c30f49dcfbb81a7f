/*
 * Fetches one line of text from a stored URL on a background thread and logs it, splits a
 * '|'-separated string into four private fields, fills a shared list with rows of twenty integers
 * chosen by a size value, and builds a string by picking one element from each row of another
 * class's array. It also cuts a string to six characters and passes it on, then copies one shared
 * integer into matching fields on five classes before running a routine in OCCCCCOQOD. Its last
 * method removes terrain trees that stand on a nonzero cell of either of two masks. Every member
 * is static, so all state lives in class-level fields that other classes read and write directly,
 * and the order of calls decides what those fields hold.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using UnityEditor;
using UnityEngine;
using System.Net;
using EasyRoads3D;

namespace EasyRoads3DEditor
{
	/// <summary>
	/// Every member shown is static, so callers use the type name and never need an instance, even
	/// though the class derives from MonoBehaviour.
	/// </summary>
	public class OCCDOQQOOO :  MonoBehaviour
	{
		/// <summary>
		/// Starts OCOCQDOQDD on a new thread and returns at once, so the network read does not hold
		/// up the caller; the thread object is a local, so nothing can join or stop it later.
		/// </summary>
		public static void ODDOCODOQO()
		{
			Thread thread = new Thread(new ThreadStart(OCCDOQQOOO.OCOCQDOQDD));
			thread.Start();
		}

		/// <summary>
		/// Opens the URL held in ODDDCQCOQO.OOCDODOOQQ, reads just the first line of the response
		/// and writes it to the Unity console. A WebException ends the method silently. Other
		/// exception types are not caught here.
		/// </summary>
		public static void OCOCQDOQDD()
		{
			string url = ODDDCQCOQO.OOCDODOOQQ;
			try
			{
				WebClient webClient = new WebClient();
				Stream stream = webClient.OpenRead(url);
				StreamReader streamReader = new StreamReader(stream);
				// Concatenating ReadLine onto an empty string turns a null result, such as an
				// empty response, into an empty log line instead of null.
				string empty = string.Empty;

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
		/// Passes the input through OCQOQCQOOQ to ODQQOOODDC and hands it back unchanged; the only
		/// effect of the chain is the field assignment at its end.
		/// </summary>
		public static string OOQOOOODCO(string OQCDCQOQCO)
		{
			return OCCDOQQOOO.OCQOQCQOOQ(OQCDCQOQCO);
		}

		public static string OCQOQCQOOQ(string OCQQDDOCCD)
		{
			return OCCDOQQOOO.ODQQOOODDC(OCQQDDOCCD);
		}

		/// <summary>
		/// Splits on '|' and stores the first four pieces, then returns the original string. For
		/// example, "a|b|c|d|e" sets the four part fields to a, b, c and d, and the fifth piece is
		/// dropped. Input with fewer than three separators makes the indexing in ODDOCODOQO throw
		/// IndexOutOfRangeException. Null input throws at Split.
		/// </summary>
		public static string ODQQOOODDC(string OCDCOCOQOC)
		{
			string[] parts = OCDCOCOQOC.Split(new char[]
			{
				'|'
			});
			OCCDOQQOOO.ODDOCODOQO(parts, OCDCOCOQOC);
			return OCDCOCOQOC;
		}

		/// <summary>
		/// Overwrites all four part fields on every call, so only the latest split is kept; the
		/// array must hold at least four elements.
		/// </summary>
		public static void ODDOCODOQO(string[] OQCDCQOQCO, string OCQQDDOCCD)
		{
            OCCDOQQOOO.firstPart = OQCDCQOQCO[0];
            OCCDOQQOOO.secondPart = OQCDCQOQCO[1];
            OCCDOQQOOO.thirdPart = OQCDCQOQCO[2];
			OCCDOQQOOO.fourthPart = OQCDCQOQCO[3];
		}

		/// <summary>
		/// Forwards the fixed pair "ER" and "Key" to OOQOCQODOQ.ODQDQCCDCQ. What happens to them is
		/// decided there.
		/// </summary>
		public static void OOCDDDOQQQ()
		{
			OOQOCQODOQ.ODQDQCCDCQ("ER", "Key");
		}

		/// <summary>
		/// Appends fifteen rows of twenty integers to ODOCDDODDD, one fixed set for each of 128,
		/// 256, 512, 1024, 2048 and 4196. Any other value adds nothing. The list is never cleared
		/// here, so two calls with 128 and 256 leave thirty rows, with the 128 set first.
		/// </summary>
		public static void OCQCCDQCOC(int useValue)
		{
			// The rows are added in the order written, so row positions in the list follow the
			// order of the Add calls below.
			if (useValue == 128)
			{
				ODOCDDODDD.Add(new int[]
				{
					1,
					2,
					7,
					15,
					8,
					3,
					5,
					6,
					19,
					17,
					10,
					4,
					0,
					12,
					13,
					18,
					16,
					9,
					11,
					14
				});
				ODOCDDODDD.Add(new int[]
				{
					14,
					0,
					5,
					6,
					16,
					19,
					7,
					13,
					9,
					4,
					15,
					17,
					11,
					2,
					8,
					3,
					18,
					12,
					10,
					1
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					3,
					1,
					0,
					16,
					12,
					7,
					17,
					5,
					4,
					6,
					19,
					15,
					14,
					9,
					10,
					8,
					18,
					11,
					2
				});
				ODOCDDODDD.Add(new int[]
				{
					3,
					13,
					12,
					19,
					4,
					16,
					10,
					6,
					15,
					1,
					18,
					5,
					7,
					17,
					14,
					8,
					0,
					11,
					9,
					2
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					18,
					14,
					16,
					10,
					15,
					2,
					13,
					9,
					12,
					1,
					5,
					3,
					7,
					11,
					17,
					6,
					4,
					19,
					8
				});
				ODOCDDODDD.Add(new int[]
				{
					11,
					1,
					16,
					9,
					0,
					13,
					14,
					12,
					17,
					6,
					5,
					19,
					2,
					4,
					15,
					18,
					8,
					10,
					3,
					7
				});
				ODOCDDODDD.Add(new int[]
				{
					17,
					9,
					18,
					14,
					3,
					1,
					12,
					10,
					4,
					0,
					2,
					19,
					6,
					5,
					11,
					7,
					8,
					16,
					13,
					15
				});
				ODOCDDODDD.Add(new int[]
				{
					16,
					1,
					8,
					18,
					5,
					7,
					3,
					4,
					13,
					10,
					11,
					17,
					19,
					15,
					2,
					12,
					9,
					14,
					6,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					18,
					11,
					14,
					13,
					19,
					7,
					0,
					10,
					2,
					17,
					16,
					6,
					8,
					12,
					4,
					9,
					15,
					1,
					3,
					5
				});
				ODOCDDODDD.Add(new int[]
				{
					12,
					16,
					13,
					18,
					5,
					8,
					0,
					14,
					2,
					1,
					10,
					3,
					7,
					9,
					15,
					4,
					6,
					17,
					19,
					11
				});
				ODOCDDODDD.Add(new int[]
				{
					19,
					15,
					3,
					4,
					11,
					6,
					8,
					9,
					16,
					10,
					0,
					7,
					1,
					5,
					18,
					14,
					12,
					17,
					2,
					13
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					8,
					9,
					10,
					12,
					15,
					1,
					17,
					19,
					4,
					7,
					18,
					2,
					11,
					3,
					16,
					14,
					5,
					6,
					13
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					14,
					2,
					12,
					4,
					5,
					19,
					13,
					9,
					6,
					1,
					7,
					16,
					3,
					11,
					18,
					17,
					15,
					10,
					8
				});
				ODOCDDODDD.Add(new int[]
				{
					8,
					13,
					2,
					4,
					12,
					7,
					19,
					10,
					9,
					3,
					11,
					16,
					5,
					1,
					18,
					15,
					6,
					17,
					14,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					9,
					7,
					5,
					1,
					14,
					6,
					8,
					4,
					11,
					15,
					16,
					3,
					13,
					19,
					10,
					12,
					2,
					18,
					17
				});
				// Returning here stops any later branch from also adding rows, so one call adds at
				// most one set.
				return;
			}
			// Second set of fifteen rows. When the list was empty before the call, the first of
			// these rows lands at index 0.
			if (useValue == 256)
			{
				ODOCDDODDD.Add(new int[]
				{
					11,
					13,
					6,
					3,
					9,
					10,
					0,
					14,
					19,
					1,
					7,
					2,
					12,
					4,
					8,
					16,
					5,
					17,
					15,
					18
				});
				ODOCDDODDD.Add(new int[]
				{
					15,
					10,
					0,
					14,
					6,
					1,
					17,
					11,
					7,
					2,
					19,
					3,
					16,
					4,
					13,
					18,
					8,
					12,
					9,
					5
				});
				ODOCDDODDD.Add(new int[]
				{
					1,
					18,
					6,
					11,
					17,
					2,
					8,
					12,
					9,
					3,
					15,
					0,
					5,
					16,
					19,
					14,
					10,
					13,
					7,
					4
				});
				ODOCDDODDD.Add(new int[]
				{
					7,
					14,
					13,
					17,
					10,
					18,
					12,
					6,
					16,
					3,
					8,
					0,
					9,
					15,
					4,
					1,
					11,
					2,
					5,
					19
				});
				ODOCDDODDD.Add(new int[]
				{
					11,
					16,
					7,
					0,
					18,
					17,
					13,
					6,
					5,
					1,
					15,
					4,
					8,
					9,
					3,
					10,
					19,
					14,
					12,
					2
				});
				ODOCDDODDD.Add(new int[]
				{
					9,
					15,
					16,
					5,
					10,
					14,
					6,
					12,
					18,
					11,
					2,
					1,
					4,
					19,
					8,
					17,
					0,
					13,
					7,
					3
				});
				ODOCDDODDD.Add(new int[]
				{
					9,
					10,
					4,
					6,
					8,
					7,
					17,
					19,
					5,
					15,
					0,
					3,
					1,
					14,
					13,
					2,
					12,
					11,
					16,
					18
				});
				ODOCDDODDD.Add(new int[]
				{
					9,
					5,
					3,
					16,
					13,
					19,
					12,
					10,
					18,
					17,
					1,
					8,
					2,
					4,
					11,
					14,
					15,
					7,
					0,
					6
				});
				ODOCDDODDD.Add(new int[]
				{
					11,
					1,
					2,
					8,
					7,
					5,
					3,
					13,
					17,
					6,
					9,
					0,
					12,
					18,
					10,
					16,
					14,
					15,
					4,
					19
				});
				ODOCDDODDD.Add(new int[]
				{
					10,
					11,
					9,
					14,
					13,
					5,
					19,
					1,
					16,
					0,
					2,
					4,
					17,
					12,
					3,
					6,
					18,
					15,
					8,
					7
				});
				ODOCDDODDD.Add(new int[]
				{
					12,
					4,
					9,
					19,
					16,
					7,
					18,
					1,
					10,
					11,
					6,
					5,
					8,
					17,
					15,
					13,
					0,
					14,
					2,
					3
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					9,
					18,
					14,
					6,
					2,
					4,
					17,
					7,
					3,
					13,
					8,
					19,
					11,
					1,
					15,
					5,
					16,
					12,
					10
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					18,
					19,
					2,
					1,
					0,
					6,
					9,
					3,
					10,
					17,
					16,
					7,
					4,
					14,
					13,
					15,
					12,
					11,
					8
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					11,
					9,
					16,
					19,
					4,
					18,
					10,
					2,
					1,
					8,
					5,
					17,
					6,
					14,
					7,
					13,
					15,
					12,
					3
				});
				ODOCDDODDD.Add(new int[]
				{
					14,
					4,
					10,
					5,
					13,
					6,
					17,
					18,
					8,
					9,
					12,
					0,
					3,
					15,
					16,
					2,
					7,
					11,
					1,
					19
				});
				// Ends the call after the 256 set.
				return;
			}
			// Third set of fifteen rows. Like every set, each row has exactly twenty entries.
			if (useValue == 512)
			{
				ODOCDDODDD.Add(new int[]
				{
					18,
					19,
					6,
					15,
					13,
					9,
					4,
					8,
					5,
					11,
					7,
					2,
					0,
					10,
					1,
					17,
					14,
					16,
					3,
					12
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					5,
					4,
					12,
					6,
					14,
					13,
					16,
					8,
					19,
					18,
					7,
					2,
					3,
					11,
					9,
					15,
					1,
					17,
					10
				});
				ODOCDDODDD.Add(new int[]
				{
					11,
					0,
					1,
					8,
					17,
					6,
					19,
					10,
					4,
					18,
					14,
					16,
					2,
					5,
					7,
					13,
					15,
					3,
					9,
					12
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					19,
					17,
					4,
					2,
					5,
					18,
					11,
					1,
					12,
					16,
					7,
					8,
					15,
					10,
					3,
					0,
					9,
					6,
					14
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					18,
					5,
					12,
					6,
					19,
					1,
					15,
					11,
					14,
					9,
					2,
					4,
					0,
					16,
					17,
					10,
					8,
					3,
					7
				});
				ODOCDDODDD.Add(new int[]
				{
					14,
					3,
					11,
					10,
					1,
					18,
					12,
					16,
					15,
					9,
					8,
					19,
					17,
					6,
					2,
					0,
					7,
					5,
					13,
					4
				});
				ODOCDDODDD.Add(new int[]
				{
					6,
					1,
					11,
					16,
					7,
					9,
					3,
					14,
					0,
					8,
					19,
					13,
					2,
					15,
					10,
					18,
					5,
					4,
					17,
					12
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					4,
					19,
					16,
					18,
					1,
					10,
					14,
					17,
					15,
					11,
					2,
					12,
					8,
					3,
					7,
					6,
					0,
					9,
					13
				});
				ODOCDDODDD.Add(new int[]
				{
					9,
					14,
					12,
					3,
					16,
					11,
					19,
					10,
					15,
					13,
					5,
					18,
					0,
					1,
					17,
					4,
					6,
					2,
					7,
					8
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					4,
					8,
					0,
					19,
					15,
					17,
					13,
					14,
					16,
					10,
					3,
					2,
					18,
					9,
					1,
					6,
					11,
					12,
					7
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					18,
					1,
					13,
					19,
					14,
					3,
					6,
					9,
					17,
					8,
					10,
					0,
					15,
					11,
					12,
					16,
					2,
					4,
					7
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					19,
					14,
					11,
					1,
					15,
					16,
					3,
					18,
					6,
					8,
					2,
					10,
					17,
					5,
					4,
					12,
					9,
					7,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					11,
					5,
					16,
					8,
					0,
					17,
					3,
					13,
					2,
					15,
					10,
					9,
					12,
					7,
					6,
					1,
					18,
					19,
					14,
					4
				});
				ODOCDDODDD.Add(new int[]
				{
					12,
					13,
					11,
					2,
					6,
					17,
					7,
					3,
					16,
					1,
					5,
					8,
					15,
					9,
					18,
					4,
					0,
					14,
					19,
					10
				});
				ODOCDDODDD.Add(new int[]
				{
					15,
					4,
					1,
					2,
					0,
					10,
					16,
					8,
					6,
					18,
					5,
					13,
					12,
					11,
					7,
					17,
					19,
					14,
					3,
					9
				});
				// Ends the call after the 512 set.
				return;
			}
			// Fourth set of fifteen rows.
			if (useValue == 1024)
			{
				ODOCDDODDD.Add(new int[]
				{
					17,
					9,
					14,
					7,
					3,
					16,
					19,
					0,
					18,
					2,
					8,
					15,
					5,
					13,
					10,
					1,
					12,
					11,
					4,
					6
				});
				ODOCDDODDD.Add(new int[]
				{
					7,
					19,
					10,
					11,
					8,
					1,
					4,
					16,
					0,
					18,
					15,
					12,
					3,
					9,
					13,
					17,
					5,
					2,
					6,
					14
				});
				ODOCDDODDD.Add(new int[]
				{
					2,
					19,
					1,
					9,
					16,
					18,
					13,
					6,
					15,
					4,
					0,
					17,
					7,
					10,
					12,
					14,
					8,
					5,
					3,
					11
				});
				ODOCDDODDD.Add(new int[]
				{
					8,
					6,
					10,
					18,
					19,
					12,
					4,
					5,
					7,
					1,
					11,
					2,
					13,
					16,
					17,
					15,
					9,
					0,
					3,
					14
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					18,
					10,
					19,
					2,
					3,
					1,
					14,
					17,
					16,
					4,
					8,
					7,
					6,
					15,
					11,
					12,
					9,
					13,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					16,
					15,
					17,
					5,
					9,
					0,
					13,
					19,
					7,
					4,
					6,
					8,
					14,
					18,
					3,
					12,
					1,
					11,
					2,
					10
				});
				ODOCDDODDD.Add(new int[]
				{
					14,
					1,
					0,
					18,
					2,
					17,
					10,
					19,
					4,
					8,
					12,
					9,
					6,
					7,
					13,
					16,
					5,
					11,
					15,
					3
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					8,
					12,
					6,
					11,
					18,
					15,
					9,
					19,
					13,
					0,
					10,
					2,
					1,
					16,
					3,
					14,
					4,
					7,
					17
				});
				ODOCDDODDD.Add(new int[]
				{
					4,
					3,
					6,
					14,
					18,
					2,
					5,
					15,
					19,
					8,
					10,
					16,
					1,
					11,
					9,
					7,
					13,
					0,
					12,
					17
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					17,
					14,
					16,
					1,
					12,
					10,
					7,
					11,
					0,
					19,
					15,
					6,
					3,
					5,
					9,
					8,
					4,
					2,
					18
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					5,
					4,
					18,
					19,
					14,
					11,
					7,
					0,
					12,
					3,
					15,
					9,
					1,
					6,
					2,
					17,
					8,
					10,
					16
				});
				ODOCDDODDD.Add(new int[]
				{
					9,
					5,
					3,
					19,
					15,
					8,
					10,
					16,
					0,
					11,
					1,
					2,
					13,
					4,
					7,
					17,
					6,
					14,
					12,
					18
				});
				ODOCDDODDD.Add(new int[]
				{
					14,
					18,
					12,
					11,
					4,
					5,
					7,
					1,
					2,
					15,
					19,
					6,
					9,
					17,
					10,
					16,
					13,
					0,
					8,
					3
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					15,
					14,
					6,
					16,
					7,
					1,
					8,
					10,
					0,
					12,
					9,
					4,
					17,
					19,
					2,
					13,
					11,
					3,
					18
				});
				ODOCDDODDD.Add(new int[]
				{
					4,
					11,
					2,
					8,
					16,
					13,
					18,
					7,
					10,
					5,
					19,
					0,
					3,
					15,
					9,
					12,
					1,
					17,
					14,
					6
				});
				// Ends the call after the 1024 set.
				return;
			}
			// Fifth set of fifteen rows.
			if (useValue == 2048)
			{
				ODOCDDODDD.Add(new int[]
				{
					6,
					12,
					7,
					9,
					11,
					10,
					19,
					14,
					1,
					0,
					15,
					13,
					17,
					2,
					4,
					3,
					8,
					16,
					18,
					5
				});
				ODOCDDODDD.Add(new int[]
				{
					18,
					15,
					10,
					12,
					0,
					11,
					9,
					6,
					2,
					4,
					17,
					3,
					16,
					13,
					5,
					19,
					1,
					7,
					8,
					14
				});
				ODOCDDODDD.Add(new int[]
				{
					19,
					17,
					8,
					3,
					0,
					11,
					10,
					15,
					7,
					6,
					13,
					16,
					9,
					5,
					2,
					14,
					1,
					4,
					18,
					12
				});
				ODOCDDODDD.Add(new int[]
				{
					17,
					19,
					1,
					6,
					0,
					13,
					12,
					7,
					10,
					14,
					15,
					9,
					16,
					5,
					2,
					8,
					18,
					3,
					4,
					11
				});
				ODOCDDODDD.Add(new int[]
				{
					1,
					6,
					19,
					15,
					3,
					0,
					4,
					2,
					7,
					17,
					12,
					16,
					5,
					10,
					13,
					11,
					18,
					9,
					14,
					8
				});
				ODOCDDODDD.Add(new int[]
				{
					14,
					16,
					15,
					17,
					5,
					3,
					7,
					9,
					6,
					10,
					13,
					0,
					8,
					4,
					1,
					12,
					11,
					18,
					19,
					2
				});
				ODOCDDODDD.Add(new int[]
				{
					7,
					4,
					0,
					15,
					2,
					5,
					14,
					13,
					6,
					11,
					3,
					17,
					10,
					9,
					12,
					18,
					19,
					8,
					1,
					16
				});
				ODOCDDODDD.Add(new int[]
				{
					12,
					4,
					19,
					16,
					11,
					2,
					1,
					18,
					9,
					8,
					6,
					15,
					5,
					7,
					13,
					0,
					3,
					17,
					10,
					14
				});
				ODOCDDODDD.Add(new int[]
				{
					5,
					6,
					9,
					17,
					18,
					8,
					13,
					16,
					12,
					10,
					7,
					4,
					14,
					3,
					11,
					1,
					0,
					19,
					2,
					15
				});
				ODOCDDODDD.Add(new int[]
				{
					19,
					8,
					2,
					5,
					6,
					9,
					1,
					10,
					17,
					13,
					4,
					11,
					16,
					12,
					14,
					3,
					18,
					0,
					7,
					15
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					11,
					12,
					5,
					14,
					6,
					0,
					2,
					8,
					4,
					1,
					19,
					16,
					7,
					17,
					9,
					3,
					10,
					15,
					18
				});
				ODOCDDODDD.Add(new int[]
				{
					13,
					17,
					16,
					8,
					9,
					5,
					2,
					15,
					19,
					11,
					0,
					1,
					6,
					14,
					4,
					18,
					3,
					7,
					10,
					12
				});
				ODOCDDODDD.Add(new int[]
				{
					18,
					2,
					3,
					16,
					19,
					12,
					4,
					14,
					6,
					15,
					13,
					1,
					10,
					0,
					11,
					7,
					9,
					17,
					5,
					8
				});
				ODOCDDODDD.Add(new int[]
				{
					8,
					7,
					9,
					19,
					18,
					14,
					11,
					13,
					10,
					1,
					0,
					17,
					12,
					6,
					4,
					5,
					16,
					2,
					15,
					3
				});
				ODOCDDODDD.Add(new int[]
				{
					1,
					15,
					2,
					16,
					17,
					5,
					14,
					8,
					3,
					11,
					7,
					9,
					19,
					18,
					6,
					13,
					12,
					4,
					0,
					10
				});
				// Ends the call after the 2048 set.
				return;
			}
			// Last set. Because this branch is the final statement of the method, it needs no
			// return.
			if (useValue == 4196)
			{
				ODOCDDODDD.Add(new int[]
				{
					11,
					15,
					17,
					13,
					16,
					2,
					7,
					9,
					8,
					19,
					18,
					14,
					4,
					5,
					10,
					1,
					0,
					3,
					6,
					12
				});
				ODOCDDODDD.Add(new int[]
				{
					4,
					1,
					5,
					14,
					18,
					6,
					0,
					9,
					13,
					10,
					15,
					11,
					16,
					17,
					7,
					2,
					8,
					12,
					3,
					19
				});
				ODOCDDODDD.Add(new int[]
				{
					16,
					2,
					13,
					8,
					10,
					15,
					18,
					5,
					11,
					9,
					3,
					1,
					19,
					6,
					14,
					4,
					12,
					7,
					17,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					0,
					3,
					19,
					8,
					6,
					9,
					5,
					7,
					15,
					14,
					1,
					4,
					11,
					13,
					2,
					17,
					18,
					10,
					12,
					16
				});
				ODOCDDODDD.Add(new int[]
				{
					9,
					7,
					2,
					1,
					6,
					3,
					18,
					15,
					8,
					17,
					11,
					10,
					19,
					13,
					12,
					4,
					14,
					5,
					0,
					16
				});
				ODOCDDODDD.Add(new int[]
				{
					6,
					7,
					2,
					13,
					16,
					10,
					19,
					11,
					8,
					0,
					9,
					1,
					12,
					17,
					14,
					5,
					15,
					18,
					3,
					4
				});
				ODOCDDODDD.Add(new int[]
				{
					2,
					13,
					14,
					15,
					9,
					19,
					7,
					4,
					8,
					6,
					3,
					10,
					16,
					1,
					18,
					17,
					12,
					5,
					11,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					7,
					13,
					16,
					8,
					3,
					17,
					9,
					18,
					11,
					0,
					14,
					10,
					15,
					2,
					12,
					5,
					4,
					1,
					6,
					19
				});
				ODOCDDODDD.Add(new int[]
				{
					4,
					0,
					18,
					2,
					3,
					13,
					7,
					14,
					5,
					15,
					19,
					12,
					9,
					8,
					11,
					17,
					1,
					16,
					10,
					6
				});
				ODOCDDODDD.Add(new int[]
				{
					1,
					17,
					13,
					15,
					10,
					5,
					14,
					3,
					16,
					4,
					11,
					8,
					9,
					0,
					19,
					6,
					18,
					7,
					12,
					2
				});
				ODOCDDODDD.Add(new int[]
				{
					10,
					19,
					16,
					8,
					6,
					3,
					5,
					4,
					7,
					1,
					2,
					9,
					17,
					12,
					11,
					15,
					18,
					14,
					13,
					0
				});
				ODOCDDODDD.Add(new int[]
				{
					1,
					2,
					17,
					3,
					0,
					4,
					5,
					15,
					11,
					7,
					18,
					9,
					10,
					12,
					16,
					19,
					14,
					8,
					13,
					6
				});
				ODOCDDODDD.Add(new int[]
				{
					3,
					0,
					5,
					8,
					19,
					7,
					1,
					18,
					16,
					10,
					12,
					4,
					11,
					14,
					6,
					2,
					15,
					9,
					13,
					17
				});
				ODOCDDODDD.Add(new int[]
				{
					1,
					16,
					2,
					3,
					19,
					5,
					0,
					7,
					17,
					11,
					8,
					15,
					18,
					10,
					12,
					9,
					13,
					4,
					14,
					6
				});
				ODOCDDODDD.Add(new int[]
				{
					6,
					13,
					14,
					5,
					18,
					19,
					17,
					12,
					1,
					4,
					2,
					7,
					16,
					9,
					11,
					0,
					15,
					10,
					8,
					3
				});
			}
		}

		/// <summary>
		/// Returns at once when row 0 of OOQQQCOQDO.OQDQQQOQCQ is null. Otherwise, for each i below
		/// the length of OCCCCCOQOD.ODOCDDODDD, it appends element OCDQCDCCDC[i] of row i to
		/// OOQOCQODOQ.OQDOCODDQO, so the result grows by one element per qualifying row, in row
		/// order. The field is extended, not reset, so earlier contents stay at the front.
		/// </summary>
		public static void OQCQOCOQCO()
		{
			if (OOQQQCOQDO.OQDQQQOQCQ[0] == null)
			{
				return;
			}
			for (int i = 0; i < OCCCCCOQOD.ODOCDDODDD.Length; i++)
			{
				// A row is used only when its length is greater than its own index. For example,
				// row 3 is skipped if it has 3 or fewer elements.
				if (OOQQQCOQDO.OQDQQQOQCQ[i].Length > i)
				{
					OOQOCQODOQ.OQDOCODDQO = OOQOCQODOQ.OQDOCODDQO + OOQQQCOQDO.OQDQQQOQCQ[i][OCCDOQQOOO.OCDQCDCCDC[i]];
				}
			}
			// C# string concatenation never yields null, so this replaces null only when the field
			// started null and the loop appended nothing.
			if (OOQOCQODOQ.OQDOCODDQO == null)
			{
				OOQOCQODOQ.OQDOCODDQO = "";
			}
		}

		/// <summary>
		/// Keeps at most the first six characters and hands them to OOQOCQODOQ.ODOQDQOQDQ. For
		/// example, "ABCDEFGH" becomes "ABCDEF", while "ABC" passes through unchanged. Null input
		/// throws at Length.
		/// </summary>
		public static void ODOQDQOQDQ(string OQDOCODDQO)
		{
			string text = OQDOCODDQO;
			if (OQDOCODDQO.Length > 6)
			{
				text = text.Substring(0, 6);
			}
			OOQOCQODOQ.ODOQDQOQDQ(text);
			// The shared value is read only after the call above, so any change that call makes is
			// included in what gets copied.
			int sharedValue = OOQQQCOQDO.OQODCQCOQD;
			ODDDCQCOQO0.OQODCQCOQD5 = sharedValue;
			ODOQDDCOQD.OQODCQCOQD4 = sharedValue;
			OCCCCCOQOD.OQODCQCOQD3 = sharedValue;
			OQCCDOODDD.OQODCQCOQD2 = sharedValue;
			OCCDOQQOOO.OQODCQCOQD1 = sharedValue;
			// Runs after all five copies, so this routine sees the same value in every class.
			OCCCCCOQOD.ODQDOOCDDD();
		}

		/// <summary>
		/// Rebuilds the tree list of the terrain, keeping only trees whose cell is exactly 0 in
		/// both masks. Tree positions are normalized from 0 to 1, so x = 0.5 with mapWidth 200
		/// rounds to column 100. Both masks are indexed [x, z] and must be at least mapWidth by
		/// mapHeight.
		/// </summary>
		public static void OCODQOOOOQ(ref TerrainData OODDDQQDOD, float[,] ODQDCQQOCQ, float[,] OQODCDOQQD, int mapWidth, int mapHeight, int accuracy)
		{
			List<TreeInstance> list = new List<TreeInstance>();
			int i = 0;

            while (i < OODDDQQDOD.treeInstances.Length)
            {
                var treeInstance = OODDDQQDOD.treeInstances[i];
                Vector3 position = treeInstance.position;
                // A tree on the far edge rounds to the last cell.
                int num = Math.Min(Mathf.RoundToInt(position.x * mapWidth), mapWidth - 1);
                int num2 = Math.Min(Mathf.RoundToInt(position.z * mapHeight), mapHeight - 1);
                // Any nonzero value at the cell in either mask, positive or negative, drops the
                // tree.
                if (ODQDCQQOCQ[num, num2] == 0f && OQODCDOQQD[num, num2] == 0f)
                {
                    list.Add(treeInstance);
                }
                i++;
            }

			OODDDQQDOD.treeInstances = new TreeInstance[list.Count];
			// Writing the list back replaces every tree on the terrain with the kept subset, in
			// its original order.
			OODDDQQDOD.treeInstances = list.ToArray();
		}

		/// <summary>
		/// Shared list of twenty-integer rows that OCQCCDQCOC appends to. It starts empty and
		/// persists for as long as the static class lives.
		/// </summary>
		public static List<int[]> ODOCDDODDD = new List<int[]>();

		/// <summary>
		/// Starts as a prompt text. OQCCDOODDD has a field with the same name that holds a
		/// different prompt.
		/// </summary>
		public static string OCQCODOQOD = "Please enter your name!";

		/// <summary>
		/// Ten slots, all null until something assigns them.
		/// </summary>
		public static string[] OOCCQDDQDQ = new string[10];

		public static float OCQQQDQCQO = 0f;

		/// <summary>
		/// Receives the shared value that ODOQDQOQDQ copies into five classes.
		/// </summary>
		public static int OQODCQCOQD1 = 0;

		public static int OCDOOOCOOD = 0;

		public static int OODOCCCQQQ = 0;

		public static int OCQCCDDDDD = 0;

		public static int OODQQCOQCO = 0;

		public static int OCCDOQDCDD = 0;

		/// <summary>
		/// The four part fields are filled together by ODDOCODOQO and stay null until the first
		/// split.
		/// </summary>
		private static string firstPart;

		private static string secondPart;

		private static string thirdPart;

		private static string fourthPart;

		public static int OCDOODDOQC = 0;

		public static int[] OCQDOCQQQQ;

		public static int[] OOCDQDQDOD;

		public static int[] OCOODDQODQ;

		public static int[] ODOOQOOOCC;

		public static int[] OQDQQOODQD;

		public static int[] ODQDDQCOOQ;

		public static int[] OCOQCDDCQO;

		public static int[] OQOCCDOCQQ;

		public static int[] OQOQDDODQC;

		public static int[] OCQDOCQQQQ0;

		public static int[] OCQDOCQQQQ1;

		public static int[] OCQDOCQQQQ2;

		public static int[] OCQDOCQQQQ3;

		public static int[] OCQDOCQQQQ4;

		public static int[] OCQDOCQQQQ5;

		/// <summary>
		/// Entry i chooses which element of row i OQCQOCOQCO appends, so it needs an entry for
		/// every row index the loop reaches.
		/// </summary>
		public static int[] OCDQCDCCDC;

		public static string OOCQODDDDQ;
	}
}
