/*
 * Sends a MailMessage by speaking SMTP directly over a TCP socket to the address in SmtpServer, on
 * the port held by TcHandlerStatus. Send runs the dialogue in a fixed order: greeting, HELO, MAIL
 * From, one RCPT TO per To and Cc address, DATA, the assembled headers and body, then QUIT. After
 * each command, Check_Response compares the server's three-digit reply code with the expected
 * SMTP_Responses value. A failed step closes the socket and returns false, and any exception in
 * Send also ends in false.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Net;
using System.Net.Sockets;
using System.Web.Mail;


namespace ALVAZA
{
	public class SmtpMail_NOCDO
	{
		/// <summary>
		/// Reply codes each step expects: 220 greeting, 250 ordinary success, 354 ready for message
		/// data, 221 closing.
		/// </summary>
		private enum SMTP_Responses:int
		{
			CONNECT_SUCCESS =  220,
			GENERIC_SUCCESS =  250,
			DATA_SUCCESS =     354,
			QUIT_SUCCESS = 221,
		}

		/// <summary>
		/// Must be set before Send and must hold a literal IP address, because it goes through
		/// IPAddress.Parse; a host name throws, and Send reports that as false.
		/// </summary>
		public static string SmtpServer;

		public static bool Send(MailMessage message)
		{
			try
			{
				IPEndPoint endPoint = new IPEndPoint (IPAddress.Parse ( SmtpServer ),  TcHandlerStatus.Instance()._MailStatus._PortNo );
				Socket s = new Socket (endPoint.AddressFamily, SocketType.Stream , ProtocolType.Tcp );

				s.Connect ( endPoint );
				// The server speaks first, so its 220 greeting is read before anything is sent.
				if (Check_Response (s, SMTP_Responses.CONNECT_SUCCESS) == false)
				{
					Console.WriteLine ("Server didn't respond." );
					s.Close ();
					return false;
				}					
				else
					Senddata (s, string.Format ("HELO {0}\r\n", Dns.GetHostName () ));

				if(Check_Response (s , SMTP_Responses.GENERIC_SUCCESS) == false)
				{
					Console.WriteLine ("Helo Failed!." );
					s.Close ();
					return false;
				}

				Senddata (s, string.Format ("MAIL From: {0}\r\n",  message.From ) );

				if(Check_Response (s , SMTP_Responses.GENERIC_SUCCESS)  == false)
				{
					Console.WriteLine ("Mail command Failed!." );
					s.Close ();
					return false;
				}

				// Receivers
				string [] senders = message.To.Split(new char [] { ';'});
				// To is split on ';', so "a@x;b@y;" gives three pieces and the empty last one is
				// skipped; any rejected To address aborts the whole send.
				foreach (string sender in senders )
				{
					if (sender == "")
						continue;
					Senddata ( s,  string.Format ("RCPT TO: {0}\r\n", sender) );					
					if (Check_Response (s, SMTP_Responses.GENERIC_SUCCESS)==false)
					{
						Console.WriteLine ("RCPT command Failed ({0})!.", sender );
						s.Close ();
						return false;
					}
				}
                
				// Cc
				if (message.Cc != null)
				{
					string Cc = "";
					// Unlike To, a rejected Cc address does not abort: a message box is shown, and
					// only accepted addresses are collected into Cc.
					foreach (string sender in message.Cc.Split (new char[] { ';' }))
						if (sender != "")
						{
							Senddata ( s, string.Format ("RCPT TO: {0}\r\n", sender) );
							if (Check_Response (s, SMTP_Responses.GENERIC_SUCCESS)==false)
								System.Windows.Forms.MessageBox.Show ("RCPT command Failed For " + sender + "\nThis address doesn't response, so excluded from the CC list!\nID: 339", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop); 
							else
								Cc += sender + ";";
						}

					// Drops the trailing separator, so "a;b;" becomes "a;b".
					if (Cc.Length > 0)
						Cc = Cc.Substring (0, Cc.Length - 1);
					// The caller's message is changed here, so its Cc keeps only the accepted
					// addresses, and the Cc header below lists only those.
					message.Cc = Cc;
				}

				// Build the headers of the message
				StringBuilder mailSend = new StringBuilder();

				// FROM, TO, CC headers
				mailSend.Append ("From: " + message.From + "\r\n");

				// In the header, ';' separators become ','; empty pieces are still appended, so
				// "a;b;" yields "To: a,b,".
				string [] ccs = message.To.Split(new char [] { ';'});
				mailSend.Append ("To: ");
				for ( int nCopy = 0; nCopy < ccs.Length; nCopy ++ )
				{
					mailSend.Append ( nCopy > 0 ? "," : "" );
					mailSend.Append ( ccs[nCopy] );
				}
				mailSend.Append ("\r\n");

				// After the filtering above, Cc may be an empty string, which still writes an
				// empty "Cc: " line.
				if (message.Cc != null)
				{
					ccs = message.Cc.Split(new char [] { ';'});
					mailSend.Append ("Cc: ");
					for ( int nCopy = 0; nCopy < ccs.Length; nCopy ++ )
					{
						mailSend.Append ( nCopy > 0 ? "," : "" );
						mailSend.Append ( ccs[nCopy] );
					}
					mailSend.Append ("\r\n");
				}

				// Date header
				mailSend.Append ("Date: ");
				mailSend.Append (DateTime.Now.ToString ("ddd, d M y H:m:s z"));
				mailSend.Append ("\r\n");

				// Subject line
				mailSend.Append ("Subject: " + message.Subject + "\r\n");
                
				mailSend.Append ("X-Mailer: Quill EMail v2\r\n");
                
				// Check if a \r\n is needed at the end of the body
				string strBody = message.Body;
				// The body must end in CRLF so the terminating "." later lands on a line of its
				// own; a null body throws here and Send returns false.
				if ( !strBody.EndsWith ("\r\n") )
					strBody += "\r\n";
				// A line starting with "." gets an extra "." so it cannot end the DATA section.
				if ( strBody.StartsWith (".") )
					strBody = "." + strBody;
				// Dot-stuffing for every later line, e.g. "a\r\n.b" becomes "a\r\n..b", so the
				// server does not read ".b" as the end of the data.
				strBody = strBody.Replace ("\r\n.", "\r\n..");
                
				// If there are Attachments, then build a MIME message
				if ( message.Attachments.Count > 0 )
				{
					// With attachments the message becomes multipart/mixed, and each part is
					// separated by the fixed boundary named here.
					mailSend.Append ("MIME-Version: 1.0\r\n");
					mailSend.Append ("Content-Type: multipart/mixed; boundary=unique-boundary-1\r\n");
					mailSend.Append ("\r\n");
					mailSend.Append ("This is a multi-part message in MIME format.\r\n");
					
					StringBuilder embAttachments = new StringBuilder();

					// The first part carries the plain-text body, already dot-stuffed above.
					embAttachments.Append ("--unique-boundary-1\r\n");
					embAttachments.Append ("Content-Type: text/plain\r\n");
					embAttachments.Append ("charset='iso-8859-1'");
					embAttachments.Append ("Content-Transfer-Encoding: 7Bit\r\n");
					embAttachments.Append ("\r\n");

					embAttachments.Append (strBody + "\r\n");
					embAttachments.Append ("\r\n");

					foreach ( object att in message.Attachments )
					{
						// Entries that are not MailAttachment are skipped without error.
						MailAttachment attachment = att as MailAttachment;
						if ( attachment != null )
						{
							FileInfo file = new FileInfo ( attachment.Filename );

							embAttachments.Append ("--unique-boundary-1\r\n");
							embAttachments.Append ("Content-Type: application/octet-stream; name=\"" + file.Name +"\"\r\n");
							embAttachments.Append ("Content-Transfer-Encoding: base64\r\n");
							embAttachments.Append ("Content-Disposition: attachment; filename=\"" + file.Name +"\"\r\n");
							embAttachments.Append ("\r\n");
							
							// Read the entire contents of the attachment.
							System.IO.FileStream fs = file.OpenRead ();
							// The whole file is loaded into one buffer sized from its length
							// before encoding.
							System.Byte[]  buffer = new byte[fs.Length];
							long count = fs.Read ( buffer, 0, (int)fs.Length);
							fs.Flush ();
							fs.Close ();

							// Encode it using base64, and split it into lines of 100 chars.
							string sEncoded = System.Convert.ToBase64String (buffer, 0, buffer.Length);
							// The last chunk is shortened to what remains: 250 encoded chars are
							// written as 100, 100 and 50.
							int interval = 100;
							for ( int start = 0; start < sEncoded.Length; start += interval)
							{
								if (sEncoded.Length - ( start + interval ) < 0 )
									interval = sEncoded.Length - start;

								embAttachments.Append (sEncoded.Substring (start, interval));
								embAttachments.Append ("\r\n");
							}

							embAttachments.Append ("\r\n");
						}
					}
					// The boundary with a trailing "--" closes the multipart body.
					embAttachments.Append ("--unique-boundary-1--\r\n");
					strBody = embAttachments.ToString ();
				}

				// DATA is sent only after the headers and body are built, and the server must
				// answer 354 before content follows.
				Senddata ( s, "DATA\r\n" );
				if ( Check_Response (s , SMTP_Responses.DATA_SUCCESS ) == false )
				{
					Console.WriteLine ("Data command Failed!." );
					s.Close ();
					return false;
				}
				
				// Build the Complete body of the message and send it
				mailSend.Append ("\r\n");
				mailSend.Append (strBody);
				// Because the body ends in CRLF, this "." stands alone on a line and ends the DATA
				// section.
				mailSend.Append (".\r\n");
				mailSend.Append ("\r\n");
				mailSend.Append ("\r\n");

				Senddata ( s, mailSend.ToString () );
				// The server answers 250 once it has accepted the message.
				if ( Check_Response (s , SMTP_Responses.GENERIC_SUCCESS ) == false )
				{
					Console.WriteLine ("Data command Failed!." );
					s.Close ();
					return false;
				}

				Senddata (s, "QUIT\r\n" );
				// The QUIT reply is read but not checked, since the mail has already been
				// accepted.
				Check_Response (s , SMTP_Responses.QUIT_SUCCESS );
				s.Close ();
				return true;
			}	
			catch
			{
				// Parse, socket and format errors from any step end here as false.
				return false;
			}
		}

		/// <summary>
		/// Sends the text as ASCII in one Socket.Send call; characters outside ASCII become '?'.
		/// </summary>
		static void Senddata ( Socket s, string msg)
		{
			byte[] szData;
			szData = Encoding.ASCII.GetBytes (msg.ToCharArray () );
			s.Send ( szData, 0, szData.Length, 0 );
		}

		/// <summary>
		/// Reads one reply and parses its first three characters as the code; text that does not
		/// start with digits throws FormatException, which Send turns into false.
		/// </summary>
		static bool Check_Response (Socket s, SMTP_Responses response_expected)
		{
			string sResponse;
			int response;
			Byte[] Buffer = new byte[1024];

			// Waits for the server to send something, checking every 100 ms, until the server
			// closes the connection or 60 seconds have passed. Then nothing is read, and the
			// empty reply throws below.
			int lintWaits = 0;
			while(s.Available == 0 && !s.Poll (0, SelectMode.SelectRead) && lintWaits++ < 600 )
			{
				System.Threading.Thread.Sleep (100);
			}
			// Reads only what has arrived so far, so a multi-line reply is judged by its first
			// code alone.
			s.Receive ( Buffer, 0, s.Available, 0);

			sResponse = Encoding.ASCII.GetString ( Buffer );
			response = Convert.ToInt32 ( sResponse.Substring ( 0, 3) );
			if  ( response != (int)response_expected)
				return false;
			else
				return true;
		}
	}
}
