/*
 * Event data announcing a target change. The new target is set once and is not checked for null.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System;

    public class TargetChangedEventArgs : EventArgs
    {
        public TargetChangedEventArgs(ITarget target)
        {
            Target = target;
        }

        public ITarget Target { get; private set; }
    }
}
