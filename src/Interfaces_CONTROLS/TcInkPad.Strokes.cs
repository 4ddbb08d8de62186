using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ink;
using ALVAZA.Sources_STORES;

namespace ALVAZA.Interfaces_CONTROLS
{
	public partial class TcInkPad
	{
		#region Stroke Event
		/// <summary>
		/// This event is called when a stroke is finished on sobjInkCollector.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sobjInkCollector_Stroke(object sender, InkCollectorStrokeEventArgs e)
		{
			//Check for Lasso
			if(lmenuItemSelect.Checked)
			{
				// The lasso path is not kept as ink. The strokes that lie at least LASSOPERCENT
				// percent inside the lasso become the selection. The lasso points are kept in
				// pixels, so each one is converted back to ink space for the hit test.
				e.Cancel = true;
				Point[] tobjLassoPoints = new Point[sArlistLassoPoints.Count];
				using(Graphics g = lpnlDrawing.CreateGraphics())
				{
					for(int i = 0; i < tobjLassoPoints.Length; i++)
					{
						tobjLassoPoints[i] = (Point)sArlistLassoPoints[i];
						sobjInkCollector.Renderer.PixelToInkSpace(g, ref tobjLassoPoints[i]);
					}
				}
				Strokes tstrokesLassoSelection = sobjInkCollector.Ink.HitTest(tobjLassoPoints, LASSOPERCENT);
				// The points are cleared first so the repaint in tcSetSelection wipes the lasso dots.
				sArlistLassoPoints.Clear();
				tcSetSelection(tstrokesLassoSelection);
			}
			//Check for Erase Stroke
			else if(lmenuItemErase.Checked)
			{
				// The eraser's path is not kept as ink either. The strokes it crossed were
				// already deleted in sobjInkCollector_NewPackets.
				e.Cancel = true;
			}
			else
			{
				//New ink so mark the note as changed
				lobjdotNetToolbarBtnClear.Enabled = true;
				lmenuItemClear.Enabled = true;
				_IsSaved = false;
				lobjdotNetToolbarBtnSave.Enabled = true;
				lmenuItemSave.Enabled = true;
				lmenuItemSaveAs.Enabled = true;
				TcHandlerShortNotes.Instance()._IsSaveNeeded = true;
				lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);
				//Add to undo stack
				tcAddToUndoStack();
			}
		}
		#endregion

		#region Mouse Down Event
		/// <summary>
		/// This event starts moving the selection when the mouse is pressed inside it
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lpnlDrawing_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The ink collector is already off over the selection (lpnlDrawing_MouseMove), so the
			// drag moves the selection from here. lpnlDrawing_MouseUp ends the move.
			if(e.Button == MouseButtons.Left && tcHasSelection() && srectSelectionRect.Contains(e.X, e.Y))
			{
				senumApplicationMode		= ApplicationMode.Move;
				spointStartMoveLocation.X	= e.X;
				spointStartMoveLocation.Y	= e.Y;
			}
		}
		#endregion

		#region tcDrawImageOutline
		/// <summary>
		/// This method adds a stroke round a dropped image so that the image is selected, moved,
		/// cut and copied with the ink. The stroke starts at the image's top-left corner, where
		/// the paint handler draws the image.
		/// </summary>
		/// <param name="tobjInkImage"></param>
		/// <returns>Id of the stroke, to be stored as the image's _ImageId</returns>
		private int tcDrawImageOutline(TcInkImage tobjInkImage)
		{
			int iRight	= tobjInkImage._X + tobjInkImage._Image.Width - 1;
			int iBottom	= tobjInkImage._Y + tobjInkImage._Image.Height - 1;
			Point[] tobjOutline = new Point[] {
												  new Point(tobjInkImage._X, tobjInkImage._Y),
												  new Point(iRight, tobjInkImage._Y),
												  new Point(iRight, iBottom),
												  new Point(tobjInkImage._X, iBottom),
												  new Point(tobjInkImage._X, tobjInkImage._Y)};
			using(Graphics g = lpnlDrawing.CreateGraphics())
			{
				for(int i = 0; i < tobjOutline.Length; i++)
					sobjInkCollector.Renderer.PixelToInkSpace(g, ref tobjOutline[i]);
			}
			Stroke tobjStroke = sobjInkCollector.Ink.CreateStroke(tobjOutline);
			return tobjStroke.Id;
		}
		#endregion
	}
}
