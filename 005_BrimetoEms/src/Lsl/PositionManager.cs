using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Cross.Types;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Misc;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// Implementation of <see cref="IPositionManager"/>: each reading of the position provider
    /// goes through the position filters, the height correction first and then the grid
    /// transformation, and is published with its grid coordinates.
    /// </summary>
    [Export(typeof(IPositionManager))]
    [Shared]
    internal class PositionManager : ManagerBase, IPositionManager
    {
        private readonly IGnssPositionProvider positionProvider;
        private readonly List<PositionFilter> filters;

        public event EventHandler<EventArgs<IGnssPositionReading>> PositionChanged;

        [ImportingConstructor]
        public PositionManager(IGnssPositionProvider positionProvider)
        {
            Requires.NotNull(positionProvider, "positionProvider");

            this.positionProvider = positionProvider;
            filters = new List<PositionFilter> { new PositionHeightFilter(), new PositionTranformationFilter() }.OrderBy(f => f.Priority).ToList();
            positionProvider.OnPositionChanged += PositionProvider_OnPositionChanged;
        }

        protected override void ReleaseManagedResources()
        {
            positionProvider.OnPositionChanged -= PositionProvider_OnPositionChanged;
            base.ReleaseManagedResources();
        }

        private void PositionProvider_OnPositionChanged(IGnssPositionReading reading)
        {
            foreach (var filter in filters)
            {
                if (filter.Predicate(reading))
                {
                    reading = filter.Process(reading);
                }
            }
            PositionChanged?.Invoke(this, new EventArgs<IGnssPositionReading>(reading));
        }
    }
}
