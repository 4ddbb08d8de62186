using System;

namespace ALVAZA
{
	/// <summary>
	/// Read-only view of a URL linked from a markup, opened from a URL icon in View mode. It is
	/// the preview window (TcPreview) under the link's title, on the linked address.
	/// </summary>
	public class ViewURLDlg : TcPreview
	{
		public ViewURLDlg(string tstrTitle, string tstrURL) : base(tstrURL)
		{
			this.Text = tstrTitle;
		}
	}
}
