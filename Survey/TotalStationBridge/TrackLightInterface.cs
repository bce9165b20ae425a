/*
 * Adapts the driver's track-light proxy to the public track-light base class, translating between
 * the public TrackLightState enum and the driver's TrackLightStateProxy through a private
 * two-entry mapping table. The owning sensor's connection state is checked in the constructor and
 * again at the start of every operation, so a dropped connection surfaces as NotConnectedException
 * before any driver call.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation;

#endregion

namespace TotalStationBridge
{
  /// <summary>
  /// This class provides the Track Light (TLT) interface for the total station.
  /// </summary>
  internal class TrackLightInterface : BrasatecTrackLightBase
  {

    #region Members

    /// <summary>
    /// Kept to read ConnectionState on each call; this adapter holds no connection state of its
    /// own.
    /// </summary>
    private readonly TotalStationSensor _totalStation;
    /// <summary>
    /// The typed driver interface, obtained once in the constructor and only after the connection
    /// check has passed.
    /// </summary>
    private readonly IBrasatecTrackLightProxy _trackLight;

    #endregion
    #region Construction

    /// <summary>
    /// Creates a new TrackLight interface proxy instance.
    /// </summary>
    /// <param name="totalStation">Total station proxy instance.</param>
    /// <param name="brasatecInterfaceProxy">Interface proxy.</param>
    public TrackLightInterface(TotalStationSensor totalStation, IBrasatecInterfaceProxy brasatecInterfaceProxy)
    {
      _totalStation = totalStation;

      if (_totalStation.ConnectionState != ConnectionState.Connected)
      {
        throw new NotConnectedException();
      }

      _trackLight = IBrasatecTrackLightProxy.getBrasatecTrackLight(brasatecInterfaceProxy);
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    public override IEnumerable<TrackLightState> ListSupportedTrackLightStates()
    {
      if (_totalStation.ConnectionState != ConnectionState.Connected)
      {
        throw new NotConnectedException();
      }

      // The driver is queried immediately, but Select is deferred, so each state is mapped to
      // TrackLightState only when the caller enumerates the result, and every enumeration maps
      // again.
      TrackLightStateVector list = _trackLight.listSupportedTrackLightStates();
      return list.Select(state => App.Map.MapValueToKey(state));
    }

    /// <inheritdoc />
    public override TrackLightState GetTrackLightState()
    {
      if (_totalStation.ConnectionState != ConnectionState.Connected)
      {
        throw new NotConnectedException();
      }

      return App.Map.MapValueToKey(_trackLight.getTrackLightState());
    }

    /// <inheritdoc />
    public override void SetTrackLightState(TrackLightState state)
    {
      if (_totalStation.ConnectionState != ConnectionState.Connected)
      {
        throw new NotConnectedException();
      }

      TrackLightStateProxy tlt = App.Map.MapKeyToValue(state);
      // Support is checked against the driver before setting. A state the driver does not report
      // as supported raises ArgumentException naming the state parameter, and nothing is sent.
      if (!_trackLight.isTrackLightStateSupported(App.Map.MapKeyToValue(state)))
      {
        throw new ArgumentException(Resources.StrTheSpecifiedStateIsNotSupportedByDriver, "state");
      }

      _trackLight.setTrackLightState(tlt);
    }

    #endregion

    #region MappingTable

    /// <summary>
    /// The class passes itself as the first type argument, so this specialisation of MappingTable
    /// gets its own table. Fill supplies the pairs, mapping each public value to the driver value
    /// of the same name.
    /// </summary>
    private class App : MappingTable<App, TrackLightState, TrackLightStateProxy>
    {
      #region Overrides of MappingTable<App,TrackLightState,TrackLightStateProxy>

      /// <summary>
      /// Fill the mapping table with the values.
      /// </summary>
      protected override void Fill()
      {
        Add(TrackLightState.Off, TrackLightStateProxy.Off);
        Add(TrackLightState.On, TrackLightStateProxy.On);
      }

      #endregion
    }

    #endregion
  }
}
