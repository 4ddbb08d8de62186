using System;
using System.IO;

namespace ALVAZA.Tests
{
	/// <summary>
	/// The program reads and writes everything from its working folder (.\Config, .\<Profile>, ...).
	/// Lay() copies the program's folder from the test output, adds the sample profile Demo (listed in
	/// Config\ProfileList.xml) and makes the copy the working folder.
	/// </summary>
	static class TestFolder
	{
		public static string Lay()
		{
			string lstrBase = AppDomain.CurrentDomain.BaseDirectory;
			string lstrDir = Path.Combine(Path.GetTempPath(), "ALVAZA-" + Path.GetRandomFileName());
			foreach (string lstrName in new[] { "Config", "Icons", "Abhtml", "TempProfile", "Resources", "Temp", "TempMarkup", "UserLog" })
				Copy(Path.Combine(lstrBase, lstrName), Path.Combine(lstrDir, lstrName));
			File.Copy(Path.Combine(lstrBase, "ExamQs.txt"), Path.Combine(lstrDir, "ExamQs.txt"));
			Copy(Path.Combine(lstrBase, "Data", "Demo"), Path.Combine(lstrDir, "Demo"));
			File.Copy(Path.Combine(lstrBase, "Data", "ProfileList.xml"), Path.Combine(lstrDir, "Config", "ProfileList.xml"), true);
			Environment.CurrentDirectory = lstrDir;
			// A window of an earlier test may have left its pads with the operation manager.
			typeof(TcManagerOperation).GetField("lobjManagerOperation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
			return lstrDir;
		}

		static void Copy(string tstrFrom, string tstrTo)
		{
			Directory.CreateDirectory(tstrTo);
			foreach (string lstrFile in Directory.GetFiles(tstrFrom))
				File.Copy(lstrFile, Path.Combine(tstrTo, Path.GetFileName(lstrFile)));
			foreach (string lstrDir in Directory.GetDirectories(tstrFrom))
				Copy(lstrDir, Path.Combine(tstrTo, Path.GetFileName(lstrDir)));
		}
	}
}
