using System.Collections;
using System.Drawing;
using Microsoft.Ink;


namespace ALVAZA.Sources_STORES
{
	/// <summary>
	/// structure with member data areas for ink pad cut and copy function
	/// </summary>
	public struct TcInkPadCutCopyObject
	{
		/// <summary>
		/// Struct copies share this Image reference; disposing it through one copy affects every
		/// copy and any page still showing it.
		/// </summary>
		private Image lobjImage;
		private int lintX;
		private int lintY;

		public Image _Image
		{
			set { lobjImage = value; }
			get { return lobjImage; }
		}
		public int _X
		{
			set { lintX = value; }
			get { return lintX; }
		}
		public int _Y
		{
			set { lintY = value; }
			get { return lintY; }
		}
	}
	/// <summary>
	/// structure thst holds undo redo ink data
	/// </summary>
	public struct TcInkPadUndoRedoObject
	{
		private Ink			lobjInkData;
		/// <summary>
		/// Null until assigned, since a struct field gets no initializer; read it only after
		/// setting.
		/// </summary>
		private ArrayList	lArlistImages;
		//property  for undo ink 
		public Ink _UndoInk
		{
			get	{ return lobjInkData;}
			set	{ lobjInkData = value;}
		}
		//property  for undo images
		public ArrayList _UndoImages
		{
			get	{ return lArlistImages;}
			set	{ lArlistImages = value;}
		}
	}
	/// <summary>
	/// class that holds ink and image data for a page
	/// </summary>
	public class TcInkPage
	{
		/// <summary>
		/// Pages number from 1 unless a caller sets another value.
		/// </summary>
		private int			lintPageNo = 1;		
		/// <summary>
		/// Stays null until ink text is stored for the page.
		/// </summary>
		private string	lstrInkData;
		/// <summary>
		/// Created with the page and has no setter, so callers add and remove images on this same
		/// list.
		/// </summary>
		private ArrayList	lArlistImageData = new ArrayList();
		/// <summary>
		/// property for page no
		/// </summary>
		public int _PageNo
		{
			set { lintPageNo = value; }
			get { return lintPageNo; }
		}

		public string _InkData
		{
			set { lstrInkData = value; }
			get { return lstrInkData; }
		}

		public ArrayList _ImageData
		{
			get { return lArlistImageData; }
		}

	}
	/// <summary>
	/// class that holds image data for a page
	/// </summary>
	public class TcInkImage
	{
		private Image	lobjImage;
		private int		lintX;
		private int		lintY;
		private int		lintImageid;

		public Image _Image
		{
			set { lobjImage = value; }
			get { return lobjImage; }
		}
		public int _X
		{
			set { lintX = value; }
			get { return lintX; }
		}
		public int _Y
		{
			set { lintY = value; }
			get { return lintY; }
		}
		/// <summary>
		/// The page code must keep this unique within a page for lookups to stay unambiguous.
		/// </summary>
		public int _ImageId
		{
			set { lintImageid = value; }
			get { return lintImageid; }
		}
	}
}
