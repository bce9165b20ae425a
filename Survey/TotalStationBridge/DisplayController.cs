/*
 * Drives the instrument display by forwarding each call to a display proxy obtained from the
 * sensor's driver proxy. Each operation first requires the sensor to be connected and otherwise
 * throws NotConnectedException. A nested mapping table converts between the public element types
 * and the proxy element types in both directions. Display elements flow out as wrappers around
 * proxy elements from CreateDisplayElement, and back in through UpdateDisplay, where the wrapped
 * proxy objects are unpacked into a proxy vector.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Display;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
	class DisplayController : Brimeto.Brasatec.DriverCommon.Interfaces.Display.BrasatecDisplayBase
	{
		#region attributes

		private readonly TotalStationSensor _droplet;
		private readonly IBrasatecDisplayBetaProxy _proxy;

		#endregion attributes

		#region construction and initialization

		/// <summary>
		/// The button handler is built on the same sensor before the connection check, so a
		/// disconnected sensor still fails here before any proxy is fetched.
		/// </summary>
		public DisplayController(TotalStationSensor droplet, IBrasatecInterfaceProxy sensorDriverProxy)
			: base(new ButtonHandler(droplet))
		{
			_droplet = droplet;

			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			_proxy = IBrasatecDisplayBetaProxy.getBrasatecDisplayBeta(sensorDriverProxy);
		}

		#endregion construction and initialization

		#region IBrasatecDisplay

		public override IEnumerable<DisplayElementType> ListSupportedElementTypes()
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			var proxyTypes = _proxy.ListSupportedElementTypes();

			// Select is lazy, so each proxy value is mapped back to the public type only when the
			// caller enumerates; the connection check above runs at call time, not during
			// enumeration.
			return proxyTypes.Select(displayElementTypeProxy => DisplayElementTypeMap.Map.MapValueToKey(displayElementTypeProxy));
		}

		public override IEnumerable<ButtonType> ListSupportedButtonTypes()
		{
			throw new NotImplementedException();
		}

		public override IDisplayElement CreateDisplayElement(DisplayElementType type)
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			// A null proxy element is rejected with an exception rather than wrapped.
			var proxyDisplayElement = _proxy.CreateDisplayElement(DisplayElementTypeMap.Map.MapKeyToValue(type));
			if (proxyDisplayElement == null)
				throw new ArgumentException("display element proxy must not be null", "proxyDisplayElement");

			IDisplayElement element = null;
			// Only Text is wrapped; for any other type this method returns null even though the
			// proxy created an element.
			if (type == DisplayElementType.Text)
				element = new DisplayTextElement(proxyDisplayElement, DisplayElementType.Text);

			return element;
		}

		public override void UpdateDisplay(IEnumerable<IDisplayElement> displayElements)
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			var proxyElements = new IDisplayElementVector();
			foreach (var displayElement in displayElements)
			{
				// Each element must carry its proxy object. Because elements are checked one at a
				// time, one unsuitable element throws before the proxy is called, so the display
				// is not updated with the earlier elements either.
				var proxyHolder = displayElement as IProxyObjectHolder<IDisplayElementProxy>;
				if (proxyHolder == null)
					throw new ArgumentException("display element must be a holder for a proxy object", "displayElement");
				
				proxyElements.Add(proxyHolder.ProxyObject);
			}

			_proxy.UpdateDisplay(proxyElements);
		}

		public override void ClearDisplay()
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			_proxy.ClearDisplay();
		}

		public override Boolean GetIllumination()
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			return _proxy.GetIllumination();
		}

		public override void SetIllumination(Boolean on)
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			_proxy.SetIllumination(on);
		}

		#endregion IBrasatecDisplay

		#region helper class

		/// <summary>
		/// Holds a single pair, Text and the proxy's text element type, so Text is the only type
		/// that maps in either direction.
		/// </summary>
		private class DisplayElementTypeMap : MappingTable<DisplayElementTypeMap, DisplayElementType, DisplayElementTypeProxy>
		{
			protected override void Fill()
			{
				Add(DisplayElementType.Text, DisplayElementTypeProxy.BRASATEC_DISPLAYELEMENTTYPE_TEXT);
			}
		}

		#endregion helper class
	}
}
