using System;
using System.Collections.Generic;
using System.IO;

namespace Brimeto.Ems.Base.Interfaces
{
    /// <summary>
    /// Reads features from a file: ReadBegin opens it through the stream opener, each ReadNext
    /// gives the geometries of one record with its attributes and tells whether it was the last,
    /// ReadEnd finishes. Each returns false on failure.
    /// </summary>
    public interface IImporter : IDisposable
    {
        bool ReadBegin(string name, Func<string, Stream> streamOpener, int srid, bool isWgs84, bool isFromLlh);
        bool ReadNext(out List<IGeometry> geometries, out Dictionary<string, string> attributes, out bool isEnd);
        bool ReadEnd(bool success);
    }
}
