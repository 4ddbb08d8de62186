using System;
using System.Drawing;
using mshtml;
namespace ALVAZA
{
	public partial class TcHtmlViewer : System.Windows.Forms.UserControl
	{
		#region Page Event Dispatcher
		/// <summary>
		/// Every DOM event hooked in DocumentComplete arrives here through DefaultMethod and
		/// mouseEvent. The mode flags set by the markup tools decide what a click or mouse-up
		/// does; marking is done only while a markup is open in New or Edit mode.
		/// </summary>
		public void handleEvent(mshtml.IHTMLEventObj e)
		{
			bool lbolCanMark = TcHandlerAnnotater.Instance()._Active &&
				(TcHandlerAnnotater.Instance()._MarkupMode == "New" || TcHandlerAnnotater.Instance()._MarkupMode == "Edit");

			switch(e.type)
			{
				case "mousedown":
					// The press point and the scroll offsets are kept for tcHighlightRange and for
					// the location stored with a new highlight.
					TcManagerMarkup.Instance()._DownX = e.x;
					TcManagerMarkup.Instance()._DownY = e.y;
					TcManagerMarkup.Instance()._DownScrollTop = _ScrollTop;
					TcManagerMarkup.Instance()._DownScrollLeft = _ScrollLeft;
					break;

				case "mouseup":
					// The text selected by the drag is highlighted in the chosen colour.
					if(lbolCanMark && addHighlight && HTMLDocument.selection.type == "Text")
						TcManagerMarkup.Instance().tcAddNewHighlight(TcHandlerProfile.Instance()._CurrentChapterNumber,
							TcHandlerProfile.Instance()._CurrentPage, lHlColor);
					break;

				case "click":
					if(!lbolCanMark)
						break;
					if(addAnnotation)
						TcManagerMarkup.Instance().tcAddNewAnnoation(e, TcHandlerProfile.Instance()._CurrentChapterNumber,
							TcHandlerProfile.Instance()._CurrentSubChapterName, TcHandlerProfile.Instance()._CurrentPage);
					else if(addLink)
						TcManagerMarkup.Instance().tcAddNewResLink(e, TcHandlerProfile.Instance()._CurrentChapterNumber,
							TcHandlerProfile.Instance()._CurrentPage);
					else if(eraseHighlight)
					{
						// -1 means the click was on no highlight of this page.
						lintTempIndex = TcHandlerHighlight.Instance().tcGetHighlightItemIndex(e.x, e.y, TcHandlerProfile.Instance()._CurrentPage);
						if(lintTempIndex != -1)
							TcManagerMarkup.Instance().tcEraseHighlight(lintTempIndex, TcHandlerProfile.Instance()._CurrentPage);
					}
					else if(addHighlight)
						// tcMarkImage outlines the clicked element only when it is an image.
						TcHandlerHighlight.Instance().tcMarkImage(e.srcElement);
					break;

				case "scroll":
					// The markup icons are moved with the page.
					browserScrolled();
					break;

				case "contextmenu":
					// The main window's page menu replaces the browser's own.
					myMainWindow.TcSetContextMenu();
					myMainWindow.lobjpasteMenu.Show(browserComp, new Point(e.x, e.y));
					e.returnValue = false;
					break;
			}
		}
		#endregion
	}
}
