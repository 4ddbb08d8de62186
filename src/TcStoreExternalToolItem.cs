/*
 * Describes one entry in the tools menu: a title, a command and its arguments, each editable
 * through a property. ToString returns the title, so lists show tools by their title.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about External Tools in tools menu
	//=========================================================
	public class TcStoreExternalToolItem
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private string lstrTitle;
		private string lstrCommand;
		private string lstrArgum;

		/// <summary>
		/// A new blank entry gets the title "New Tool". Its command and arguments stay null until
		/// they are set.
		/// </summary>
		public TcStoreExternalToolItem()
		{
			lstrTitle = "New Tool";
		}

		/// <summary>
		/// Stores the values exactly as given, including null, with no checks.
		/// </summary>
		public TcStoreExternalToolItem(string Title, string Command, string Argum)
		{
			lstrTitle   = Title;
			lstrCommand = Command;
			lstrArgum   = Argum;
		}
		
		//-------------------------------------------------
		// Property 생성
		//-------------------------------------------------
		public override string ToString()
		{
			return lstrTitle;
		}

		public string _ToolTitle
		{
			get	{	return lstrTitle;	}
			set	{	lstrTitle = value;	}
		}

		public string _ToolCommand
		{
			get	{	return lstrCommand;		}
			set	{	lstrCommand = value;	}
		}

		public string _ToolArgum
		{
			get	{	return lstrArgum;		}
			set	{	lstrArgum = value;	}
		}

	}
}
