// Brimeto.Contracts.SpatialImaging is named in using directives only: its LensType is the lens
// model of Brimeto.Vce.Geometry.OpticLens, which the files that use it alias by name.
namespace Brimeto.Contracts.SpatialImaging
{
}
