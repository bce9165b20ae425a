/*
 * Holds the capture time and validity flag that every sensor reading sets once, through its
 * constructor.
 */
using System;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Definition
{
    [Code(Developers.Peter)]
    public abstract class SensorReadingBase : ISensorReading
    {

        public DateTimeOffset TimeStamp { get; private set; }

        public Boolean IsValid { get; private set; }

        public SensorReadingBase(DateTimeOffset timeStamp, bool isValid)
        {
            TimeStamp = timeStamp;
            IsValid = isValid;
        }
    }
}
