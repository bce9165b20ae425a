/*
 * Tests the data manager on one dataset. Two points are added and one is read back exactly. The
 * box queries use the monitor interface, predicate filters select features and datasets, and
 * removing the dataset takes its features with it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Ems.Base;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Xunit;

namespace Tests.Data
{
    public class DataManagerTests
    {
        /// <summary>
        /// Creates a feature for the dataset without storing it; the caller adds it. The coordinate
        /// is latitude, longitude, then height 10.
        /// </summary>
        private static IGeoFeature NewPoint(IDataManager data, int datasetId, string name, double lat, double lon)
        {
            var feature = data.CreateFeature(datasetId, FeatureFlag.StakeOutPoint);
            feature.Geometry = new Point(new CoordinateZ(lat, lon, 10, CoordinateType.LLH));
            feature.Attributes = new Dictionary<string, string> { { "Name", name } };
            return feature;
        }

        [Fact]
        public void DatasetAndFeaturesAddedReadBackAndFoundByBox()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var data = host.GetExport<IDataManager>();
                var dataset = data.CreateDataSet("Job 1", 0, DataSetType.Normal);
                Assert.Equal(ReturnCode.Ok_Created, data.AddDataSet(dataset));
                var near = NewPoint(data, dataset.Id, "P1", 30.5, 120.25);
                var far = NewPoint(data, dataset.Id, "P2", 31.5, 121.5);
                Assert.Equal(ReturnCode.Ok_Created, data.AddFeature(new[] { near, far }));
                // An empty array is refused with Error_OperationFailed.
                Assert.Equal(ReturnCode.Error_OperationFailed, data.AddFeature(new IGeoFeature[0]));

                IGeoFeature back;
                Assert.Equal(ReturnCode.Ok, data.TryGetFeature(near.Id, out back));
                Assert.Equal("P1", back.Attributes["Name"]);
                // The stored geometry must come back exactly equal, not just within a tolerance.
                Assert.True(((Point)near.Geometry).Equals(back.Geometry, SpatialEqualityOptions.Exact));
                Assert.Equal(FeatureFlag.StakeOutPoint, back.Flags);

                var monitor = (IDataManagerWithMonitor)data;
                // The box is min longitude, min latitude, max longitude, max latitude: east-first,
                // although the points were given latitude-first.
                Assert.Equal(new[] { 120.25, 30.5, 121.5, 31.5 }, monitor.GetBoundingBox(dataset.Id));
                // The query box uses the same order, 120..121 east and 30..31 north, so only P1
                // lies inside.
                Assert.Equal(new[] { "P1" }, monitor.GetFeatures(120, 30, 121, 31, dataset.Id, null).Select(f => f.Attributes["Name"]));
                // The predicate sees dataset id, geometry type and flags; both points match.
                Assert.Equal(2, data.GetFeatures((id, type, flags) => id == dataset.Id && type == GeometryType.Point).Count());
                Assert.Single(data.GetDataSets((name, type) => name == "Job 1"));

                // Removing the dataset takes its features with it: no feature remains at all, and
                // the dataset id is no longer found.
                Assert.Equal(ReturnCode.Ok_Accepted, data.RemoveDataSetWithFeatures(dataset.Id));
                Assert.Empty(data.GetFeatures((id, type, flags) => true));
                Assert.Equal(ReturnCode.Error_NotFound, data.TryGetDataSet(dataset.Id, out _));
            }
            Directory.Delete(folder, true);
        }
    }
}
