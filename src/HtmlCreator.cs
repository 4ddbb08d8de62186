/*
 * Renders the given XML document through one of two XSL stylesheets in the Abxml folder under the
 * current directory, and writes indented output to an .htm file whose path is kept in htmfile.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for HtmlCreator.
	/// </summary>
	public class HtmlCreator
	{
		private TcHtmlViewer myHtmlViewer;
		public string htmfile;
		private XmlDocument myXmlDocument;
		public HtmlCreator(TcHtmlViewer lobjHtmlViewer)
		{
			myHtmlViewer = lobjHtmlViewer;
		}

		public void creatHtml(XmlDocument xmlDocument, string xmlfile, bool index)
		{
			try
			{
				XslTransform xslTransform = new XslTransform();

				if (index)
					xslTransform.Load(Environment.CurrentDirectory+"\\Abxml\\tc_index.xsl");
				else
					xslTransform.Load(Environment.CurrentDirectory+"\\Abxml\\tc.xsl");

				myXmlDocument = xmlDocument;

				string[] str = xmlfile.Split('\\');
				int len = str.Length;
				// Takes the last backslash-separated segment and replaces every "xml" in it, so
				// C:\data\report.xml becomes report.htm in the current directory.
				htmfile = Environment.CurrentDirectory+"\\"+str[len-1].Replace("xml","htm");

				XmlTextWriter xmlWriter = new XmlTextWriter(htmfile,null);
				xmlWriter.Formatting = Formatting.Indented;

				xslTransform.Transform((IXPathNavigable)myXmlDocument, null, xmlWriter );
				xmlWriter.Close();
			}
			catch (XmlException e)
			{
				Console.WriteLine("{0} Exception caught.", e);
			} 
		}

	}
}
