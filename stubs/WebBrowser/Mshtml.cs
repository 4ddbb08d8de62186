// Stand-in for the interfaces of Internet Explorer's page DOM (the mshtml interop assembly), with
// only the members the program uses. HtmlPage.cs implements them over an HtmlAgilityPack tree.
namespace mshtml
{
	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
		IHTMLSelectionObject selection { get; }
		IHTMLWindow2 parentWindow { get; }
		object bgColor { get; }
	}

	public interface HTMLDocument
	{
		IHTMLElement body { get; }
		object frames { get; }
		object oncontextmenu { get; set; }
		IHTMLWindow2 parentWindow { get; }
	}

	public interface DispHTMLDocument
	{
		IHTMLElement body { get; }
	}

	public interface IHTMLElement
	{
		string tagName { get; }
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
		string innerText { get; }
		string innerHTML { get; set; }
		IHTMLStyle style { get; }
		object onmouseup { get; set; }
		object onclick { get; set; }
		object onkeydown { get; set; }
		object onselectstart { get; set; }
		object onmousedown { get; set; }
		object onmousemove { get; set; }
		object ondragstart { get; set; }
		object onmouseout { get; set; }
	}

	public interface IHTMLElement2
	{
		int scrollTop { get; set; }
		int scrollLeft { get; set; }
		int scrollHeight { get; }
		int scrollWidth { get; }
	}

	public interface IHTMLBodyElement
	{
		IHTMLTxtRange createTextRange();
	}

	public interface IHTMLStyle
	{
		string cursor { get; set; }
	}

	public interface IHTMLSelectionObject
	{
		string type { get; }
		object createRange();
		void empty();
	}

	public interface IHTMLTxtRange
	{
		string text { get; }
		bool findText(string String, int count, int Flags);
		bool execCommand(string cmdID, bool showUI, object value);
		void collapse(bool Start);
		int moveStart(string Unit, int Count);
		int moveEnd(string Unit, int Count);
		void moveToPoint(int x, int y);
		void select();
	}

	public interface IHTMLWindow2
	{
		IHTMLDocument2 document { get; }
		IHTMLEventObj @event { get; }
		object onscroll { get; set; }
	}

	/// <summary>The current DOM event. x and y are client coordinates in the view; button is
	/// 1 left, 2 right, 4 middle; keyCode is the key of a keydown; setting returnValue to false
	/// cancels what the view would do next (selection, drag, following a link).</summary>
	public interface IHTMLEventObj
	{
		string type { get; }
		int x { get; }
		int y { get; }
		int button { get; }
		int keyCode { get; }
		IHTMLElement srcElement { get; }
		object returnValue { get; set; }
	}

	public interface IHTMLFramesCollection2
	{
		object item(ref object pvarIndex);
	}

	public interface IHTMLElementCollection
	{
	}
}
