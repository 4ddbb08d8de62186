/*
 * Loads and saves an address book stored in Config\AddressList.xml under the process's current
 * directory, as TcStoreAddressItem records each holding a group flag, a name and a list of e-mail
 * addresses. tcGetItemList streams the file with XmlTextReader and builds one record per
 * AddressItem element, and tcSaveItems writes the same layout back. The two methods must therefore
 * agree on element and attribute names. Failures are shown in message boxes; reading then returns
 * null and saving returns false.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ALVAZA
{
	public class TcHandlerAddressItem
	{
		public TcHandlerAddressItem() {}

		public TcStoreAddressItem[] tcGetItemList()
		{			
			// The path depends on Environment.CurrentDirectory, so it changes if the working
			// directory changes.
			if( !File.Exists( System.Environment.CurrentDirectory + @"\Config\AddressList.xml" ) )
			{
				MessageBox.Show ( "The AddressList file for AdaptiveBook is not found! \nID: 008", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return null;
			}

			// Slot in the current item's _EmailList; each Emails element resets it to zero.
			int index = -1;
			ArrayList list = new ArrayList ();
			XmlTextReader xmlReader = null;
			try
			{
				TcStoreAddressItem item = null;
				xmlReader = new XmlTextReader( System.Environment.CurrentDirectory + @"\Config\AddressList.xml" );				
				// With no resolver, external resources such as a DTD are not fetched.
				xmlReader.XmlResolver = null;
				while (xmlReader.Read ())
				{
					if ( xmlReader.NodeType == XmlNodeType.Element)
						switch ( xmlReader.Name )
						{
							case "AddressItem":
								item = new TcStoreAddressItem ();
								// A missing attribute gives Convert.ToBoolean(null), which is
								// false.
								item._IsGoupItem = Convert.ToBoolean ( xmlReader.GetAttribute ("IsGroupItem"));
								break;

							case "Name":
								item._Name = xmlReader.ReadInnerXml ();
								break;

							case "Emails":
								index = 0;
								// The array is sized from the Count attribute, so more Email
								// children than Count throw IndexOutOfRangeException, which the
								// catch reports and answers with null.
								item._EmailList = new string [ int.Parse ( xmlReader.GetAttribute ("Count") ) ];
								break;

							case "Email":
								item._EmailList [index] = xmlReader.ReadInnerXml ();
								index ++;
								break;
						}
					// A record is added when its AddressItem closes, so the list keeps file order.
					if ( xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.Name == "AddressItem")
						list.Add ( item );
				}
			}
			catch( Exception e )
			{
				MessageBox.Show( "Error occurs while processing the file \n\nError Identification : \n" + e.Message, "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return null;
			}
			finally
			{
				xmlReader.Close ();
			}
			return (TcStoreAddressItem[]) list.ToArray (typeof(TcStoreAddressItem));
		}
		public bool tcSaveItems ( TcStoreAddressItem[] tobjAddressItems)
		{
			bool result = false;
			XmlTextWriter xmlWriter= null;
			try
			{
				// Overwrites the whole file; a null encoding makes the writer produce UTF-8.
				xmlWriter = new XmlTextWriter ( System.Environment.CurrentDirectory + @"\Config\AddressList.xml" , null );
				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.WriteStartDocument ();
				xmlWriter.WriteStartElement ( "MailList" );
				foreach( TcStoreAddressItem item in tobjAddressItems)
				{
					xmlWriter.WriteStartElement ( "AddressItem" );
					xmlWriter.WriteAttributeString ( "IsGroupItem", item._IsGoupItem.ToString ());
					xmlWriter.WriteElementString ( "Name", item._Name);
					xmlWriter.WriteStartElement ( "Emails" );
					// Count is written so the reader can size _EmailList before the Email elements
					// arrive.
					xmlWriter.WriteAttributeString ( "Count", item._EmailList.Length.ToString());

					foreach (string email in item._EmailList)
						xmlWriter.WriteElementString ( "Email", email );

					// The first call closes Emails and the second closes AddressItem.
					xmlWriter.WriteEndElement ();
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement ();
				xmlWriter.WriteEndDocument ();
				xmlWriter.Flush ();
				result = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show ( ex.ToString() );
				result = false;
			}
			finally
			{
				if (xmlWriter != null)
					xmlWriter.Close ();
			}
			return result;
		}
	}
}
