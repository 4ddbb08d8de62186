namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcHandlerTipOfTheDay.
	/// </summary>
	public class TcHandlerTipOfTheDay
	{
		/// <summary>
		/// Has no state or members beyond this constructor.
		/// </summary>
		public TcHandlerTipOfTheDay()
		{
		}
	}
}
