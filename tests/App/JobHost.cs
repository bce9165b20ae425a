using System;
using System.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Tests.App
{
    /// <summary>
    /// The app over a job of its own: SeedJob makes the active job "Site" in UTM zone 32 North with its points, and
    /// SeedReceiver the receiver that the app connects at its start, with the fixes it serves (one a second).
    /// </summary>
    public abstract class JobHost : AppHost
    {
        /// <summary>
        /// The job with a point P1, P2, ... (code C1, C2, ...) at each latitude and longitude (degrees, height 500 m),
        /// to stake out; returns the points as stored, in grid coordinates.
        /// </summary>
        protected PointPoco[] SeedJob(SinglePointOffset offset, params double[][] latitudeLongitudes)
        {
            using (CompositionHost container = Compose())
            {
                ICrs utm = container.GetExport<ICoordSysService>().GetCoordSys("UTM", "32 North");
                var job = new JobPoco { Name = "Site", CoordSys = new CoordSysPoco("UTM", "32 North"), SinglePointOffset = offset ?? new SinglePointOffset() };
                container.GetExport<IJobService>().Save(job);
                container.GetExport<IJobService>().ActiveJob = job;
                IDataService data = container.GetExport<IDataService>();
                return latitudeLongitudes.Select((at, i) =>
                {
                    double north, east, elevation;
                    utm.Transform(CoordinateTypes.ReferenceGlobalLLH, at[0], at[1], 500, CoordinateTypes.OrientatedNEE, out north, out east, out elevation);
                    var point = new PointPoco { Name = "P" + (i + 1), Code = "C" + (i + 1), North = north, East = east, Elevation = elevation,
                        Flags = FeatureFlag.StakeOutPoint, SourceType = FeatureSourceType.StakeoutPoint };
                    point.DataSetId = data.GetDatasetIdBySourceType(point.SourceType, job.DataSetList);
                    data.SavePoint(point, utm, null, true);
                    return point;
                }).ToArray();
            }
        }

        /// <summary>The receiver R1, whose fixes are at the latitudes on longitude 9 (height 500 m, RTK fixed).</summary>
        protected void SeedReceiver(params double[] latitudes)
        {
            using (CompositionHost container = Compose())
            {
                container.GetExport<IConfigureManager>().SaveSetting(ConfigTags.ReceiverSelectedDevice,
                    new DevicePoco { Name = "R1", connectionType = InstrumentConnectionType.Bluetooth });
            }
            string fixes = Path.Combine(files, "fixes.txt");
            File.WriteAllLines(fixes, latitudes.Select(latitude => latitude.ToString("R", CultureInfo.InvariantCulture) + ", 9, 500, RTKFixed"));
            Environment.SetEnvironmentVariable("BRASATEC_GNSS_FIXES", fixes);
        }
    }
}
