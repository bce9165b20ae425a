/*
 * Tests export of one dataset through an exporter supplied by the caller. The exporter opens a
 * stream from the manager for the file name, writes one line per point, refuses other geometry and
 * flushes at the end. The manager counts accepted and refused features. A second export under the
 * same name fails, and the directory still lists only the first file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Definition.Enums;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;
using Xunit;

namespace Tests.Data
{
    public class ImportExportManagerTests
    {
        /// <summary>
        /// Writes each point as "name north east"; anything else is refused.
        /// </summary>
        private class PointListExporter : IExporter
        {
            /// <summary>
            /// Set in WriteBegin; WriteNext and WriteEnd rely on it being set by then.
            /// </summary>
            private StreamWriter writer;

            public bool WriteBegin(string name, Func<string, Stream> streamCreator, int srid, ICrs crsDefault = null)
            {
                // The stream comes from the manager's creator for the given name; the test later
                // reads the file from ExportDirectory.
                writer = new StreamWriter(streamCreator(name));
                return true;
            }

            public bool WriteNext(IGeometry geometry, Dictionary<string, string> attributes, DistanceType distanceType, bool isNoCoordinate = false)
            {
                // A LineString fails this cast and is refused, which the manager counts as an
                // error.
                var point = geometry as Point;
                if (point == null)
                {
                    return false;
                }
                // X and Y of an NEE point are north and east, e.g. "P1 3400000 500000".
                writer.WriteLine(attributes["Name"] + " " + point.Coordinate.X + " " + point.Coordinate.Y);
                return true;
            }

            public bool WriteEnd(bool success)
            {
                // Flushes so the lines reach the stream before the test reads the file.
                writer.Flush();
                return true;
            }

            public void Dispose()
            {
                // Null-conditional, so Dispose also works when WriteBegin was never called.
                writer?.Dispose();
            }
        }

        /// <summary>
        /// Stores the feature at once; the return code of AddFeature is not checked.
        /// </summary>
        private static void Add(IDataManager data, int datasetId, string name, Brimeto.Ems.Geometries.Geometry geometry)
        {
            var feature = data.CreateFeature(datasetId, FeatureFlag.StakeOutPoint);
            feature.Geometry = geometry;
            feature.Attributes = new Dictionary<string, string> { { "Name", name } };
            data.AddFeature(feature);
        }

        [Fact]
        public void DatasetExportedThroughTheGivenExporter()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var data = host.GetExport<IDataManager>();
                var job = data.CreateDataSet("Job", 0);
                var other = data.CreateDataSet("Other", 0);
                data.AddDataSet(job);
                data.AddDataSet(other);
                Add(data, job.Id, "P1", new Point(new Coordinate(3400000, 500000, CoordinateType.NEE)));
                Add(data, job.Id, "L1", new LineString(new List<Coordinate> { new Coordinate(1, 2, CoordinateType.NEE), new Coordinate(3, 4, CoordinateType.NEE) }));
                Add(data, job.Id, "P2", new Point(new Coordinate(3400010, 500020, CoordinateType.NEE)));
                Add(data, other.Id, "Q1", new Point(new Coordinate(1, 1, CoordinateType.NEE)));

                var manager = host.GetExport<IImportExportManager>();
                // "Job" holds two points and one line, and Q1 in "Other" is not exported.
                // SkipErrors carries on past the line: 2 correct, 1 error.
                var result = manager.ExportToAsync("job.txt", job, 0, null, new PointListExporter(), ExportMode.SkipErrors, CancellationToken.None).Result;
                Assert.Equal(ReturnCode.Ok_Created, result.OpResult);
                Assert.Equal(2, result.CorrectCount);
                Assert.Equal(1, result.ErrorCount);
                Assert.Equal(new[] { "P1 3400000 500000", "P2 3400010 500020" }, File.ReadAllLines(Path.Combine(manager.ExportDirectory, "job.txt")));

                // An export never overwrites a file.
                result = manager.ExportToAsync("job.txt", other, 0, null, new PointListExporter(), ExportMode.SkipErrors, CancellationToken.None).Result;
                // The name is already taken, so the export fails and "job.txt" stays the only file
                // listed.
                Assert.Equal(ReturnCode.Error_OperationFailed, result.OpResult);
                Assert.Equal(new[] { "job.txt" }, manager.ListFiles(false));
            }
            Directory.Delete(folder, true);
        }
    }
}
