/*
 * Stub whose only method returns null for any profile path.
 */
using System.Windows.Forms;

namespace ALVAZA
{
	public class TcHandlerABSetting
	{
		public TcHandlerABSetting ()
		{
		}

		public object tcRetrieveProfileStatus (string tstrFullFilePath)
		{
			return null;
		}
	}
}
