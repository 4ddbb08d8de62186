namespace ALVAZA.Interfaces_CONTROLS
{
	/// <summary>
	/// Summary description for Interfaces_CONTROLS.
	/// </summary>
	public enum ApplicationMode
	{
		/// <summary>
		/// Values are explicit, so they stay fixed if members are reordered. Ink is 0 and is the
		/// default mode.
		/// </summary>
		Ink      = 0,
		Selection= 1,
		Move     = 2,
		StrokeErase=3
	}
}//namespace ALVAZA.Interfaces_CONTROLS
