/*
 * Exercises two services taken from a composed host: settings through IUtilService, and job and
 * receiver records through IDataEnvironmentService. Each check reads a value before writing it,
 * then writes a new value and reads it back. Store.Compose returns the host along with the folder
 * it works in. The host is disposed when the using block ends, and then the folder is deleted
 * recursively, so neither test leaves files behind.
 */
using System;
using System.IO;
using System.Linq;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Tests.Data;
using Xunit;

namespace Tests.Services
{
    /// <summary>
    /// The services as the start composes them, over the real settings store in a fresh folder.
    /// </summary>
    public class SettingsStoreTests
    {
        [Fact]
        public void SettingsWrittenWithTheirDefaultsAndReadBack()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var settings = host.GetExport<IUtilService>();
                // An unset check date reads back as DateTime.MinValue, which stands as the default
                // here.
                Assert.Equal(DateTime.MinValue, settings.GetLicenseOnlineCheckDate());
                var checkedOn = new DateTime(2026, 3, 1, 8, 30, 0);
                Assert.True(settings.SetLicenseOnlineCheckDate(checkedOn));
                Assert.Equal(checkedOn, settings.GetLicenseOnlineCheckDate());

                // Before any write, the instrument type reads as ExternalBluetooth.
                Assert.Equal(PositionInstrumentType.ExternalBluetooth, settings.GetInstrumentType());
                Assert.True(settings.SetInstrumentType(PositionInstrumentType.EMS));
                Assert.Equal(PositionInstrumentType.EMS, settings.GetInstrumentType());

                var map = settings.GetMapSettings();
                // Putting the three map settings into one object array checks them together: zoom
                // 18 on both maps and auto scroll off by default.
                Assert.Equal(new object[] { 18, 18, false }, new object[] { map.ZoomLevel, map.RoadMapZoomLevel, map.AutoScroll });
                Assert.True(settings.SetMapSettings(new MapSettingsPoco { ZoomLevel = 15, RoadMapZoomLevel = 12, AutoScroll = true }));
                map = settings.GetMapSettings();
                Assert.Equal(new object[] { 15, 12, true }, new object[] { map.ZoomLevel, map.RoadMapZoomLevel, map.AutoScroll });

                // A square from 100 E, 20 N to 110 E, 30 N.
                const string square = "POLYGON((100 20,110 20,110 30,100 30,100 20))";
                // The point is tested against a polygon given as well-known text. Longitude 105,
                // latitude 25 lies inside the square, while longitude 111 lies past its east edge
                // at 110.
                Assert.True(settings.IsInChina(new PointPoco { Longitude = 105, Latitude = 25 }, square));
                Assert.False(settings.IsInChina(new PointPoco { Longitude = 111, Latitude = 25 }, square));
            }
            // The folder is deleted after the using block, so the host is already disposed when
            // its folder is removed.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void RecordsOfJobsAndReceiversRoundTrip()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var records = host.GetExport<IDataEnvironmentService>();
                var job = new NamePoco { Name = "Job1" };
                var other = new NamePoco { Name = "Job2" };

                var station = new ReferenceStation { ID = 7, Name = "BASE", Latitude = 30.5, Longtitude = 114.25, Height = 21.3 };
                Assert.True(records.AddReferenceStation(station, job).Status.IsSuccess());
                // This time stamp is set when the station is added, and is kept to check that a
                // later lookup returns this same stored record.
                var added = station.TimeStamp;
                // The same base again is the stored record, found from a fresh copy of it.
                Assert.False(records.AddReferenceStation(station, job).Status.IsSuccess());
                // The lookup copy has no name, so the match comes from the ID and coordinates, and
                // the name and time stamp returned are the stored ones.
                var found = records.GetReferenceStation(new ReferenceStation { ID = 7, Latitude = 30.5, Longtitude = 114.25, Height = 21.3 }, job);
                Assert.Equal("BASE", found.Name);
                Assert.Equal(added, found.TimeStamp);
                // Stations are kept per job, so the same station looked up under the other job is
                // not found.
                Assert.Null(records.GetReferenceStation(station, other));

                var antenna = new AntennaRecord { ReceiverSerialNumber = "R1", AntennaType = "Zephyr", MeasureHeight = 1.8 };
                Assert.True(records.AddAntennaRecord(antenna, job));
                // A record with the same serial number and antenna type but a different height is
                // accepted as a separate entry, so the job lists both heights.
                Assert.True(records.AddAntennaRecord(new AntennaRecord { ReceiverSerialNumber = "R1", AntennaType = "Zephyr", MeasureHeight = 2 }, job));
                Assert.True(records.AddAntennaRecord(antenna, other));
                Assert.Equal(new[] { 1.8, 2 }, records.ListAntennaRecords(job).Select(x => x.MeasureHeight).OrderBy(x => x));
                Assert.Equal(1.8, records.GetAntennaRecord(antenna.GetAntennaRecordName(), job).MeasureHeight);
                // Deleting clears only this job's antenna records; the one added under the other
                // job stays.
                Assert.True(records.DeleteAntennaRecords(job));
                Assert.Empty(records.ListAntennaRecords(job));
                Assert.Single(records.ListAntennaRecords(other));

                // Receivers are kept for every job, by serial number.
                Assert.True(records.AddReceiverRecord(new ReceiverRecord { ReceiverSerialNumber = "5001", ReceiverFirmwareVersion = "1.0" }));
                // The update replaces the firmware version of the receiver with the same serial
                // number, so only one receiver is listed afterwards.
                Assert.True(records.UpdateReceiverRecord(new ReceiverRecord { ReceiverSerialNumber = "5001", ReceiverFirmwareVersion = "1.1" }));
                Assert.Equal("1.1", records.GetReceiver("5001").ReceiverFirmwareVersion);
                Assert.Single(records.ListReceiverRecords());
                Assert.True(records.DeleteReceiverRecord("5001"));
                Assert.Null(records.GetReceiver("5001"));
            }
            Directory.Delete(folder, true);
        }
    }
}
