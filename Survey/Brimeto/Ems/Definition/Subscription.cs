using System;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A paid option of the receiver and the period it runs.
    /// </summary>
    public class Subscription
    {
        public Subscription(DateTime start, DateTime end, string type, string option)
        {
            Start = start;
            End = end;
            Type = type;
            Option = option;
        }

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
        public string Type { get; private set; }
        public string Option { get; private set; }
    }
}
