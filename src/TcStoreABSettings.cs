/*
 * Declares a class with no fields; its only member is an empty constructor.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about Application Settings
	//=========================================================
	public class TcStoreABSettings
	{
		public TcStoreABSettings ()
		{
		}
	}
}
