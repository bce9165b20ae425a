/*
 * Supplies the total station driver's table that links driver-side interface enum values to
 * TotalStationProxy.InterfaceTypeProxy values, on top of whatever the base InterfaceTypeMap
 * registers. A single shared instance is exposed through Instance. The entries come from three
 * enums: thirteen total station interfaces, three general ones from InterfaceType and one vision
 * interface. All of them map to members of the same proxy enum.
 */
using Brimeto.Brasatec;

namespace TotalStationBridge
{
	using System.Runtime.InteropServices;
	using Brimeto.Brasatec.DriverProxy.TotalStation;
	using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
	using Brimeto.Brasatec.Interfaces;
	using Brimeto.Brasatec.Interfaces.TotalStation;
	using Brimeto.Brasatec.Interfaces.Vision;

	/// <summary>
	/// Marshaling class for BrasatecInterfaceType.
	/// </summary>
	/// <see cref="Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy" />
	/// <see cref="Brimeto.Brasatec.InterfaceType"/>
	internal class DefaultInterfaceTypeMap : Brimeto.Brasatec.DriverProxy.Common.Bridge.InterfaceTypeMap
	{
		/// <summary>
		/// Created once, when the static fields are initialised; callers in this assembly can share
		/// it instead of building new maps.
		/// </summary>
		internal static readonly DefaultInterfaceTypeMap Instance = new DefaultInterfaceTypeMap();

		public DefaultInterfaceTypeMap()
		{
		}

		/// <summary>
		/// Fills dictionary to convert proxy enum values to driver interface enum values.
		/// </summary>
		protected override void Fill()
		{
			// Base entries are registered first, so the pairs below extend the common mapping.
			// Each call pairs one interface enum value with the proxy value of the same name.
			base.Fill();
			Add(InterfaceTypeTotalStation.Face,						TotalStationProxy.InterfaceTypeProxy.Face);
			Add(InterfaceTypeTotalStation.Measurement,				TotalStationProxy.InterfaceTypeProxy.Measurement);
			Add(InterfaceTypeTotalStation.Reticle,					TotalStationProxy.InterfaceTypeProxy.Reticle);
			Add(InterfaceTypeTotalStation.Search,					TotalStationProxy.InterfaceTypeProxy.Search);
			Add(InterfaceTypeTotalStation.MultiTargetSearch,		TotalStationProxy.InterfaceTypeProxy.MultiTargetSearch);
			Add(InterfaceTypeTotalStation.Target,					TotalStationProxy.InterfaceTypeProxy.Target);
			Add(InterfaceTypeTotalStation.TargetAiming,				TotalStationProxy.InterfaceTypeProxy.TargetAiming);
			Add(InterfaceTypeTotalStation.Tracking,					TotalStationProxy.InterfaceTypeProxy.Tracking);
			Add(InterfaceTypeTotalStation.TrackLight,				TotalStationProxy.InterfaceTypeProxy.TrackLight);
			Add(InterfaceTypeTotalStation.CorrectionValues,			TotalStationProxy.InterfaceTypeProxy.CorrectionValues);
			Add(InterfaceTypeTotalStation.ServoFocus,				TotalStationProxy.InterfaceTypeProxy.ServoFocus);
			Add(InterfaceTypeTotalStation.IdleAngles,				TotalStationProxy.InterfaceTypeProxy.IdleAngles);
			Add(InterfaceTypeTotalStation.HorizontalAngleAdjustment,TotalStationProxy.InterfaceTypeProxy.HorizontalAngleAdjustment);
			// These three come from the general InterfaceType enum rather than the total station
			// one, yet they map to members of the total station proxy enum.
			Add(InterfaceType.StartupConfiguration,					TotalStationProxy.InterfaceTypeProxy.StartupConfiguration);
			Add(InterfaceType.Display,								TotalStationProxy.InterfaceTypeProxy.Display);
			Add(InterfaceType.RadioConfiguration, 					TotalStationProxy.InterfaceTypeProxy.RadioConfiguration);
			// Vision is the only entry taken from InterfaceTypeVision; a new proxy interface value
			// needs its own Add call here, since Fill lists every pair explicitly.
			Add(InterfaceTypeVision.Vision,							TotalStationProxy.InterfaceTypeProxy.Vision);
		}
	}
}
