/*
 * Provides one shared control holding two image lists loaded from the resources, toolbar button
 * images at 16x18 and show/hide images at 15x15. Read-only properties hand out images at fixed
 * indices. In the button list each normal image sits at an even index 2k and its "Up" counterpart
 * at 2k+1. Callers reach the lists only through Instance, which creates the control on its first
 * call and returns that same object afterwards.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	public class TcImageList : System.Windows.Forms.UserControl
	{

		private System.Windows.Forms.ImageList limgListBtn;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList limgListShowHide;
		/// <summary>
		/// Holds the single instance; it stays null until Instance is first called.
		/// </summary>
		private static TcImageList lobjImageList;


		public static TcImageList Instance()
		{
			if(lobjImageList == null)
				lobjImageList = new TcImageList();
			return lobjImageList;
		}

		/// <summary>
		/// Private, so Instance is the only way to create the control, and InitializeComponent runs
		/// once.
		/// </summary>
		private TcImageList()
		{
			//This is called only once in the singleton version.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing releases the container that owns both image lists, after which every image
			// property depends on lists that have been disposed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Accessories
		/// <summary>
		/// Normal images
		/// </summary>
		public Image _Annot{get{return limgListBtn.Images[0];}}
		/// <summary>
		/// Normal images step by two; for example, _Bold at index 2 pairs with _BoldUp at index 3.
		/// </summary>
		public Image _Bold{get{return limgListBtn.Images[2];}}
		public Image _Bullet{get{return limgListBtn.Images[4];}}
		public Image _Close{get{return limgListBtn.Images[6];}}
		public Image _Email{get{return limgListBtn.Images[8];}}
		public Image _Find{get{return limgListBtn.Images[10];}}
		public Image _Font{get{return limgListBtn.Images[12];}}
		public Image _Help{get{return limgListBtn.Images[14];}}
		public Image _Highlight{get{return limgListBtn.Images[16];}}
		public Image _InsertImage{get{return limgListBtn.Images[18];}}
		public Image _Italic{get{return limgListBtn.Images[20];}}
		public Image _LeftAlign{get{return limgListBtn.Images[22];}}
		public Image _LeftIndent{get{return limgListBtn.Images[24];}}
		public Image _MarkupClose{get{return limgListBtn.Images[26];}}
		public Image _Merge{get{return limgListBtn.Images[28];}}
		public Image _MiddleAlign{get{return limgListBtn.Images[30];}}
		public Image _New{get{return limgListBtn.Images[32];}}
		public Image _Open{get{return limgListBtn.Images[34];}}
		public Image _Preview{get{return limgListBtn.Images[36];}}
		public Image _Print{get{return limgListBtn.Images[38];}}
		public Image _Redo{get{return limgListBtn.Images[40];}}
		public Image _Resource{get{return limgListBtn.Images[42];}}
		public Image _RightAlign{get{return limgListBtn.Images[44];}}
		public Image _RightIndent{get{return limgListBtn.Images[46];}}
		public Image _Save{get{return limgListBtn.Images[48];}}
		public Image _Setting{get{return limgListBtn.Images[50];}}
		public Image _SubScript{get{return limgListBtn.Images[52];}}
		public Image _SuperScript{get{return limgListBtn.Images[54];}}
		public Image _Symbol{get{return limgListBtn.Images[56];}}
		public Image _UnderLine{get{return limgListBtn.Images[58];}}
		public Image _Undo{get{return limgListBtn.Images[60];}}
		public Image _ZoomIn{get{return limgListBtn.Images[62];}}
		public Image _ZoomOut{get{return limgListBtn.Images[64];}}
		public Image _Export{get{return limgListBtn.Images[66];}}
		public Image _Import{get{return limgListBtn.Images[68];}}
		public Image _Delete{get{return limgListBtn.Images[70];}}
		/// <summary>
		/// _FileClose at index 72 is the last normal image; with _FileCloseUp at 73, the button
		/// list must hold at least 74 images.
		/// </summary>
		public Image _FileClose{get{return limgListBtn.Images[72];}}
		/// <summary>
		/// _Show and _Hide come from the second list, at indices 1 and 0, and have no "Up"
		/// variants.
		/// </summary>
		public Image _Show{get{return limgListShowHide.Images[1];}}
		public Image _Hide{get{return limgListShowHide.Images[0];}}

		/// <summary>
		/// Click images
		/// </summary>
		public Image _AnnotUp{get{return limgListBtn.Images[1];}}

		/// <summary>
		/// Each "Up" image sits at an odd index, one after its normal image.
		/// </summary>
		public Image _BoldUp{get{return limgListBtn.Images[3];}}
		public Image _BulletUp{get{return limgListBtn.Images[5];}}
		public Image _CloseUp{get{return limgListBtn.Images[7];}}
		public Image _EmailUp{get{return limgListBtn.Images[9];}}
		public Image _FindUp{get{return limgListBtn.Images[11];}}
		public Image _FontUp{get{return limgListBtn.Images[13];}}
		public Image _HelpUp{get{return limgListBtn.Images[15];}}
		public Image _HighlightUp{get{return limgListBtn.Images[17];}}
		public Image _InsertImageUp{get{return limgListBtn.Images[19];}}
		public Image _ItalicUp{get{return limgListBtn.Images[21];}}
		public Image _LeftAlignUp{get{return limgListBtn.Images[23];}}
		public Image _LeftIndentUp{get{return limgListBtn.Images[25];}}
		public Image _MarkupCloseUp{get{return limgListBtn.Images[27];}}
		public Image _MergeUp{get{return limgListBtn.Images[29];}}
		public Image _MiddleAlignUp{get{return limgListBtn.Images[31];}}
		public Image _NewUp{get{return limgListBtn.Images[33];}}
		public Image _OpenUp{get{return limgListBtn.Images[35];}}
		public Image _PreviewUp{get{return limgListBtn.Images[37];}}
		public Image _PrintUp{get{return limgListBtn.Images[39];}}
		public Image _RedoUp{get{return limgListBtn.Images[41];}}
		public Image _ResourceUp{get{return limgListBtn.Images[43];}}
		public Image _RightAlignUp{get{return limgListBtn.Images[45];}}
		public Image _RightIndentUp{get{return limgListBtn.Images[47];}}
		public Image _SaveUp{get{return limgListBtn.Images[49];}}
		public Image _SettingUp{get{return limgListBtn.Images[51];}}
		public Image _SubScriptUp{get{return limgListBtn.Images[53];}}
		public Image _SuperScriptUp{get{return limgListBtn.Images[55];}}
		public Image _SymbolUp{get{return limgListBtn.Images[57];}}
		public Image _UnderLineUp{get{return limgListBtn.Images[59];}}
		public Image _UndoUp{get{return limgListBtn.Images[61];}}
		public Image _ZoomInUp{get{return limgListBtn.Images[63];}}
		public Image _ZoomOutUp{get{return limgListBtn.Images[65];}}
		public Image _ExportUp{get{return limgListBtn.Images[67];}}
		public Image _ImportUp{get{return limgListBtn.Images[69];}}
		public Image _DeleteUp{get{return limgListBtn.Images[71];}}
		public Image _FileCloseUp{get{return limgListBtn.Images[73];}}
		#endregion

		/// <summary>
		/// Both lists are created inside components so that Dispose frees them, and each list's
		/// images come from its ImageStream resource.
		/// </summary>
		private void InitializeComponent()
		{
		
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcImageList));

			this.limgListBtn = new System.Windows.Forms.ImageList( this.components );
			// 
			// limgListBtn
			// 
			this.limgListBtn.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.limgListBtn.ImageSize = new System.Drawing.Size( 16, 18 );
			this.limgListBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "limgListBtn.ImageStream" )));
			this.limgListBtn.TransparentColor = System.Drawing.Color.Transparent;

			this.limgListShowHide = new System.Windows.Forms.ImageList( this.components );
			// 
			// limgListShowHide
			// 
			this.limgListShowHide.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.limgListShowHide.ImageSize = new System.Drawing.Size( 15, 15 );
			this.limgListShowHide.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "limgListShowHide.ImageStream" )));
			this.limgListShowHide.TransparentColor = System.Drawing.Color.Transparent;

			// 
			// TcImageList
			// 
			this.Name = "TcImageList";
		} 
	}
}
