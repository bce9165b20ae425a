using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A native listener that raises a managed event: the sensor logs what its handlers throw.
    /// </summary>
    public interface IListenerBridge<TArgs>
    {
        SensorBase SensorBase { get; set; }

        EventHandler<TArgs> EventHandler { get; set; }
    }
}
