using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Base.Interfaces
{
    /// <summary>
    /// Writes features to a file: WriteBegin opens it through the stream creator, WriteNext writes
    /// one geometry with its attributes, WriteEnd finishes it. Each returns false on failure.
    /// </summary>
    public interface IExporter : IDisposable
    {
        bool WriteBegin(string name, Func<string, Stream> streamCreator, int srid, ICrs crsDefault = null);
        bool WriteNext(IGeometry geometry, Dictionary<string, string> attributes, DistanceType distanceType, bool isNoCoordinate = false);
        bool WriteEnd(bool success);
    }
}
