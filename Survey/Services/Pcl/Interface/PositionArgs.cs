/*
 * Event arguments that carry one PointPoco position, set in the constructor and read-only to
 * handlers.
 */
using System;
using Services.Pcl.Poco;

namespace Services.Pcl.Interface
{
	public class PositionArgs : EventArgs
	{
		public PositionArgs (PointPoco position)
		{
			Position = position;
		}

		public PointPoco Position {
			get;
			private set;
		}
	}
}
