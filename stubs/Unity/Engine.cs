// Stands in for Unity: the application, log, random and resource services of UnityEngine.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxEditor }

	public static class Application
	{
		/// <summary>The editor platform of the operating system this runs on.</summary>
		public static RuntimePlatform platform
		{
			get
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsEditor;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXEditor;
				return RuntimePlatform.LinuxEditor;
			}
		}

		/// <summary>No browser is opened: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (max - min) * value; }
		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	/// <summary>The stand-in ships no resources, so nothing is found.</summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance) { return null; }
	}
}
