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
    /// goes through the position filters by priority (the height correction, then the grid
    /// transformation, whose Srid the application sets), and is published with its grid
    /// coordinates.
    /// </summary>
    [Export(typeof(IPositionManager))]
    [Shared]
    internal class PositionManager : ManagerBase, IPositionManager
    {
        private readonly IGnssPositionProvider positionProvider;
        private readonly List<PositionFilter> filters;

        public event EventHandler<EventArgs<IGnssPositionReading>> PositionChanged;

        [ImportingConstructor]
        public PositionManager(IGnssPositionProvider positionProvider, [ImportMany] IEnumerable<PositionFilter> filters)
        {
            Requires.NotNull(positionProvider, "positionProvider");

            this.positionProvider = positionProvider;
            this.filters = filters.OrderBy(f => f.Priority).ToList();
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
