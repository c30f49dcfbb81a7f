using System.IO;
using System.Text;
using EasyRoads3DEditor;

namespace EasyRoads3D
{
	/// <summary>
	/// The side objects log: the file under the current folder that SaveObjects writes and that
	/// Delete Object removes with the last side object.
	/// </summary>
	public class OOOODDDDDQ
	{
		public static string logPath
		{
			get { return Directory.GetCurrentDirectory() + "/" + typeof(OOOODDDDDQ).Namespace + "/sideobjectsLog.er3dObjects"; }
		}

		/// <summary>
		/// Writes the text to the log, making its folder. An empty text leaves no log, as deleting the
		/// last side object does.
		/// </summary>
		public static void OOOCQCQODQ(StringBuilder str, bool flag)
		{
			if (str.Length == 0)
			{
				if (File.Exists(logPath)) File.Delete(logPath);
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(logPath));
			File.WriteAllText(logPath, str.ToString());
		}

		/// <summary>
		/// Opens the log, or gives null when there is none. The text opened is kept in
		/// SideObjectEditor.logBackup, so UndoPreview can write it back.
		/// </summary>
		public static StreamReader OOOCDQQCDQ()
		{
			if (!File.Exists(logPath))
			{
				SideObjectEditor.logBackup = "";
				return null;
			}
			SideObjectEditor.logBackup = File.ReadAllText(logPath);
			return new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(SideObjectEditor.logBackup)));
		}
	}
}
