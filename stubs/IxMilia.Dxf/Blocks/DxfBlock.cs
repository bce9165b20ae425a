// Stand-in for the DXF library that 004's DxfExporter uses: a block definition (see DxfFile.cs).
using System.Collections.Generic;
using IxMilia.Dxf.Entities;

namespace IxMilia.Dxf.Blocks
{
    public class DxfBlock
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public DxfPoint BasePoint { get; set; } = new DxfPoint();

        public List<DxfEntity> Entities { get; } = new List<DxfEntity>();
    }
}
