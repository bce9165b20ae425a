namespace Brimeto.Brasatec.Interfaces.Servo
{
    using System.Collections.Generic;

    /// <summary>
    /// A turn: where to, and the features it is made with.
    /// </summary>
    public class TurnToSettings
    {
        public TurnToSettings(ITurnToParameter parameter, IEnumerable<ITurnToFeature> features)
        {
            Parameter = parameter;
            Features = features;
        }

        public ITurnToParameter Parameter { get; private set; }

        public IEnumerable<ITurnToFeature> Features { get; private set; }
    }
}
