// Stand-in for the DorviNor ad SDK's load failure arguments: the reason given.
using System;

namespace DorviNor.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}
