/*
 * Holds a camera's white-balance capture parameter: the set of white-balance types it offers and
 * the currently selected one, both given to the constructor. Type always reports WhiteBalance, and
 * IsSupported checks a value against the same collection that ListSupportedWhiteBalanceTypes
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance
    {
        /// <summary>
        /// Kept as the reference passed in. IsSupported re-enumerates it with LINQ Contains on
        /// every call, and a null collection there throws ArgumentNullException.
        /// </summary>
        readonly IEnumerable<WhiteBalanceType> supportedTypes;
        WhiteBalanceType whiteBalanceType;
        public CaptureParameterWhiteBalance(IEnumerable<WhiteBalanceType> supportedTypes, WhiteBalanceType defaultWhiteBalance)
        {
            this.supportedTypes = supportedTypes;
            this.WhiteBalanceType = defaultWhiteBalance;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.WhiteBalance; } }

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            return supportedTypes;
        }

        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            return this.ListSupportedWhiteBalanceTypes().Contains(whiteBalanceType);
        }

        public WhiteBalanceType WhiteBalanceType
        {
            get { return whiteBalanceType; }
            set { whiteBalanceType = value; }
        }
    }
}
