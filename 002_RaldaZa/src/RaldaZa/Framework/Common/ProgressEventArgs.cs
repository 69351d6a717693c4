/*
 * Event data carrying a progress value as a double.
 */
using System;
namespace RaldaZa.Framework.Common
{
	public class ProgressEventArgs : EventArgs
	{
		public double Percent
		{
			get;
			private set;
		}
		public ProgressEventArgs(double percent)
		{
			this.Percent = percent;
		}
	}
}
