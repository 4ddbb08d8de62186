using System;

namespace ALVAZA
{
	/// <summary>
	/// Pane layouts of the page viewer, as TcManagerNavigation keeps them in its mode.
	/// </summary>
	public class TcGlobalState
	{
		public const int const_i_SINGLEPANEVIEW		= 1;	//one browser
		public const int const_i_MULTIPANEVIEW		= 2;	//frame with two browsers
		public const int const_i_TRIPLEPANEVIEW		= 3;	//frame with three browsers
	}
}
