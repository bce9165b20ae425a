/*
 * Wraps an antenna entity and answers per-measure-method queries from its Offsets array, which
 * holds three values for each method in the same order as MeasureMethods. A nonzero first value
 * marks the method as slope height, and GetAntennaHeightOffset then reduces the measured height
 * before adding the second value. A method not in the list yields 0 or false.
 */
using System;

namespace Brimeto.Ems.Lsl.Internal
{
	[Ems.Cross.Code(Ems.Cross.Developers.Peter | Ems.Cross.Developers.Jianlin, "2015-05-19, redesign with use new entity definition")]
	internal class Antenna : Lsi.IAntenna
	{
		private DomainModel.AntennaEntity entity;
		public int Type { get { return entity.Type; } }
		public string Name { get { return entity.Name; } }
		public string[] MeasureMethod { get { return entity.MeasureMethods; } }
		public Antenna (DomainModel.AntennaEntity entity)
		{
			this.entity = entity;
		}

		public double GetHOffsetWithMethod (string method)
		{
			Cross.Requires.NotNullOrEmpty (method, "Select measuremethod is null");
			for (int i = 0; i < this.MeasureMethod.Length; i++) {
				if (method.CompareTo (this.MeasureMethod [i]) == 0) {
					// Offsets uses a stride of three, so method i's first value sits at i*3.
					return entity.Offsets [i * 3];
				}
			}
			return 0;
		}

		public double GetAntennaHeightOffset (string method, double antennaHeight)
		{
			Cross.Requires.NotNullOrEmpty (method, "Select measuremethod is null");
			for (int i = 0; i < this.MeasureMethod.Length; i++) {
				if (method.CompareTo (this.MeasureMethod [i]) == 0) {
				    if (entity.Offsets[i * 3] == 0) {
				        // With a zero first value the height passes through unchanged, only
				        // required to be non-negative.
				        Cross.Requires.ValidState(antennaHeight >= entity.Offsets[i * 3], "Invalid Antenna height");
				    }
				    else {
				        Cross.Requires.ValidState(antennaHeight > entity.Offsets[i * 3], "Invalid Antenna height");
                        // Vertical part by Pythagoras; for example, height 5 with first value 3
                        // gives 4, before the second value is added.
                        antennaHeight = Math.Sqrt(Math.Pow(antennaHeight, 2) - Math.Pow(entity.Offsets[i * 3], 2));
				    }
				    return antennaHeight + entity.Offsets [i * 3 + 1];
				}
			}
			return 0;
		}

		public bool IsSlopeHeight (string method)
		{
			Cross.Requires.NotNullOrEmpty (method, "Select measuremethod is null");
			for (int i = 0; i < this.MeasureMethod.Length; i++) {
				if (method.CompareTo (this.MeasureMethod [i]) == 0) {
					if(entity.Offsets [i * 3] == 0){
						return false;
					}else{
						return true;
					}
				}
			}
			return false;
		}
	}
}
