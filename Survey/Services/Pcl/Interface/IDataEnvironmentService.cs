/*
 * Declares storage for equipment and setup records. Receivers and total stations are global and
 * keyed by serial number. Reference stations, antennas, base antennas, stations and targets are
 * each held per job, given as a NamePoco. The per-job kinds share one shape: list, add, get by a
 * record or by name, and a delete that takes only the job.
 */
using System.Collections.Generic;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    public interface IDataEnvironmentService : IService
    {
        #region Receiver
        List<ReceiverRecord> ListReceiverRecords();

        ReceiverRecord GetReceiver(string serialNumber);

        bool AddReceiverRecord(ReceiverRecord receiverRecord);

        bool DeleteReceiverRecord(string serialNumber);

        /// <summary>
        /// Receivers are the only kind with an update method; every other kind offers add and
        /// delete only.
        /// </summary>
        bool UpdateReceiverRecord(ReceiverRecord receiverRecord);
        #endregion

        #region ReferenceStation
        List<ReferenceStation> ListReferenceStation(NamePoco job);

        /// <summary>
        /// Unlike the other add methods, which return a bool, this one returns a NamePoco.
        /// </summary>
        NamePoco AddReferenceStation(ReferenceStation referenceStation, NamePoco job);

        ReferenceStation GetReferenceStation(ReferenceStation referenceStation, NamePoco job);

        ReferenceStation GetReferenceStation(string name, NamePoco job);

        bool DeleteReferenceStations(NamePoco job);
        #endregion

        #region Antenna
        List<AntennaRecord> ListAntennaRecords(NamePoco job);

        bool AddAntennaRecord(AntennaRecord antennaRecord, NamePoco job);

        AntennaRecord GetAntennaRecord(AntennaRecord antennaRecord, NamePoco job);

        AntennaRecord GetAntennaRecord(string name, NamePoco job);

        bool DeleteAntennaRecords(NamePoco job);
        #endregion

        #region Base Antenna
        /// <summary>
        /// Base antennas are kept apart from the antennas above, with a parallel set of per-job
        /// methods.
        /// </summary>
        List<AntennaRecord> ListBaseAntennaRecords(NamePoco job);

        bool AddBaseAntennaRecord(AntennaRecord antennaRecord, NamePoco job);

        AntennaRecord GetBaseAntennaRecord(AntennaRecord antennaRecord, NamePoco job);

        AntennaRecord GetBaseAntennaRecord(string name, NamePoco job);

        bool DeleteBaseAntennaRecords(NamePoco job);
        #endregion

        #region TotalStation
        /// <summary>
        /// Total stations, like receivers, take no job and are looked up and deleted by serial
        /// number.
        /// </summary>
        List<TotalStationRecord> ListTotalStationRecords();

        TotalStationRecord GetTotalStation(string serialNumber);

        bool AddTotalStationRecord(TotalStationRecord totalStationRecord);

        bool DeleteTotalStationRecord(string serialNumber);
        #endregion

        #region Station
        List<StationRecord> ListStationRecords(NamePoco job);

        bool AddStationRecord(StationRecord stationRecord, NamePoco job);

        StationRecord GetStationRecord(StationRecord stationRecord, NamePoco job);

        StationRecord GetStationRecord(string name, NamePoco job);

        bool DeleteStationRecords(NamePoco job);
        #endregion

        #region Target
        List<TargetRecord> ListTargetRecords(NamePoco job);

        bool AddTargetRecord(TargetRecord targetRecord, NamePoco job);

        TargetRecord GetTargetRecord(TargetRecord targetRecord, NamePoco job);

        TargetRecord GetTargetRecord(string name, NamePoco job);

        bool DeleteTargetRecords(NamePoco job);
        #endregion
    }
}
