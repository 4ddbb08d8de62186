/*
 * Declares a class with no members or behaviour of its own.
 */
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Security;

namespace ALVAZA
{
	public class TcManagerTracking
	{
	}
}
