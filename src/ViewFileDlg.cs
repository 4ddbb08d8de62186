using System;
using System.IO;

namespace ALVAZA
{
	/// <summary>
	/// Read-only view of a file linked from a markup, opened from a file icon in View mode. It is
	/// the preview window (TcPreview) under the link's title, on the linked file.
	/// </summary>
	public class ViewFileDlg : TcPreview
	{
		/// <summary>
		/// tstrLinkPath is the file name the link holds; tobjMainViewer is not needed by the view.
		/// </summary>
		public ViewFileDlg(string tstrTitle, string tstrLinkPath, TcMainViewer tobjMainViewer)
			: base(tcGetFilePath(tstrLinkPath))
		{
			this.Text = tstrTitle;
		}

		/// <summary>
		/// The file is looked for where the link dialog keeps it: first the markup's own Resource
		/// folder, then the local Resources folder.
		/// </summary>
		private static string tcGetFilePath(string tstrLinkPath)
		{
			string lstrFile = TcHandlerProfile.Instance()._DirPathMarkup + TcHandlerAnnotater.Instance()._ID + "\\Resource\\" + tstrLinkPath;
			if (!File.Exists(lstrFile))
				lstrFile = ".\\Resources\\" + tstrLinkPath;
			return lstrFile;
		}
	}
}
