/*
 * Reacts to instrument button presses for a total station sensor. A press of the left button while
 * the sensor is connected looks up the sensor's face interface and switches the instrument face.
 * Other buttons, long presses and releases do nothing.
 */
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace TotalStationBridge
{
	internal class ButtonHandler : IButtonListener
	{
		#region attributes

		private readonly TotalStationSensor _parent;

		#endregion attributes

		public ButtonHandler(TotalStationSensor parent)
		{
			_parent = parent;
		}

		#region IButtonListener

		public void OnButtonDown(ButtonType type)
		{
			// Presses are dropped while disconnected, so the face interface is only asked for on a
			// connected sensor.
			if (_parent.ConnectionState != ConnectionState.Connected) return;

			switch (type)
			{
				case ButtonType.LeftButton:
					// The sensor may not offer a face interface, in which case the lookup yields
					// null and the press is ignored.
					IBrasatecFace face = _parent.GetInterface<IBrasatecFace>();

					// Check interface
					if (face != null)
						face.ChangeFace();
					break;
			}
		}

		public void OnButtonLongPressed(ButtonType type)
		{
			// not used
		}

		public void OnButtonUp(ButtonType type)
		{
			// not used
		}

		#endregion IButtonListener
	}
}
