using System;
using System.Collections.Generic;
#if NETFX_CORE
#endif

using Brimeto.Ems.Cross;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter)]
    public interface IGeoFeature
    {
        int Id { get; }
        int DataSetId { get; }
        FeatureFlag Flags { get; set; }
        DateTime CreatedUtc { get; }
        DateTime UpdatedUtc { get; }
        IGeometry Geometry { get; set; }
        Dictionary<string, string> Attributes { get; set; }
    }
}
