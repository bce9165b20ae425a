/*
 * Keeps the survey job's data records as named string entries in the configuration store that is
 * injected at construction. Each record type has its own key head and match pattern. Receiver and
 * total station records sit in one global namespace keyed by serial number. Reference stations,
 * antennas, base antennas, stations and targets are scoped to a job by replacing the ConfigReplace
 * placeholder in the head or pattern with the job name. Records are stored serialized by
 * ServiceMethod and read back by deserializing either the value of one exact key or every entry
 * whose name matches a pattern. Every public method catches exceptions, logs them and returns an
 * empty list, null, false or an INVALID_PARAMETER_VALUE result, so callers never see an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Composition;
using Services.Pcl.Interface;
using Services.Pcl.Utils;
using Brimeto.Ems.Lsi;
using Services.Pcl.Poco;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Exported through System.Composition as the IDataEnvironmentService contract, and marked
    /// Shared so one instance per container serves every importer.
    /// </summary>
    [Shared,
    Export(typeof(IDataEnvironmentService))]
    public class DataEnvironmentService : ServiceBase, IDataEnvironmentService
    {
        /// <summary>
        /// Store that holds every record kept here; all reads, adds, updates and removes go through
        /// it, and no state is cached in this class.
        /// </summary>
        private IConfigureManager configManager;

        /// <summary>
        /// The composition container supplies the configuration manager through this constructor.
        /// </summary>
        [ImportingConstructor]
        public DataEnvironmentService(IConfigureManager configManager)
        {
            this.configManager = configManager;
        }

        #region receiver record

        /// <summary>
        /// list all the receiver records
        /// </summary>
        /// <returns>receiver records</returns>
        public List<ReceiverRecord> ListReceiverRecords()
        {
            // Any exception in the lookup, including a failed deserialization of a single entry,
            // discards the whole result and yields an empty list rather than a partial one.
            try
            {
                //get the receiver records 
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.ReceiverRecordPattern);
                // A null result from the pattern lookup is treated the same as no matches, so
                // callers always get a non-null list.
                if (getValuesPair != null)
                {
                    List<ReceiverRecord> listInner = new List<ReceiverRecord>();
                    // Each match is a pair whose Item1 is the stored key and whose Item2 is the
                    // serialized record, so only Item2 is deserialized; the list keeps the store's
                    // order.
                    getValuesPair.ForEach(e => listInner.Add(ServiceMethod.DeserialContent<ReceiverRecord>(e.Item2)));
                    return listInner;
                }
                else
                    return new List<ReceiverRecord>();
            }
            catch (Exception e)
            {
                // Failures are logged in full, and the caller only sees the empty list.
                this.Logger().Error(e.ToString());
                return new List<ReceiverRecord>();
            }
        }

        /// <summary>
        /// get the reveiver record by serial number
        /// </summary>
        /// <param name="serialNumber">serial number</param>
        /// <returns>return the receiver record</returns>
        public ReceiverRecord GetReceiver(string serialNumber)
        {
            try
            {
                // The key is the receiver head plus the raw serial number, for example head +
                // "1234"; it must match the key built in AddReceiverRecord for the lookup to find
                // the record.
                string name = ConfigTags.ReceiverRecordConfigHead + serialNumber;

                Tuple<string, DateTime, DateTime> tuple;
                // The tuple's Item1 is the stored content; the two DateTime values that come back
                // with it are not used here.
                if (configManager.TryGetValueWithTime(name, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<ReceiverRecord>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// add the receiver record
        /// </summary>
        /// <param name="receiverRecord">new receiver record</param>
        /// <returns>return whether already add the record</returns>
        public bool AddReceiverRecord(ReceiverRecord receiverRecord)
        {
            try
            {
                // The key comes from ReceiverSerialNumber, so GetReceiver and DeleteReceiverRecord
                // must be given that same serial number to reach this entry; a null record throws
                // here and returns false.
                string name = ConfigTags.ReceiverRecordConfigHead + receiverRecord.ReceiverSerialNumber;
                string content = ServiceMethod.SerialContent(receiverRecord);
                // Success is reported only when the store's return code is a success; any other
                // code becomes false without being logged.
                return configManager.Add(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// delete the receiver record
        /// </summary>
        /// <param name="serialNumber">serial number</param>
        /// <returns>return whether already delete the receiver record</returns>
        public bool DeleteReceiverRecord(string serialNumber)
        {
            try
            {
                // A null serial number concatenates as an empty string, so the key becomes the
                // bare receiver head.
                string name = ConfigTags.ReceiverRecordConfigHead + serialNumber;
                return configManager.Remove(name).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// update the receiver record
        /// </summary>
        /// <param name="receiverRecord">new receiver record</param>
        /// <returns>return whether already update the record</returns>
        public bool UpdateReceiverRecord(ReceiverRecord receiverRecord)
        {
            // Writes through Update rather than Add; because the key is taken from
            // ReceiverSerialNumber, a record whose serial number has changed targets a different
            // key from the one it was stored under.
            try
            {
                string name = ConfigTags.ReceiverRecordConfigHead + receiverRecord.ReceiverSerialNumber;
                string content = ServiceMethod.SerialContent(receiverRecord);
                return configManager.Update(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        #endregion

        #region reference station

        /// <summary>
        /// list all the reference stations
        /// </summary>
        /// <returns>reference stations</returns>
        public List<ReferenceStation> ListReferenceStation(NamePoco job)
        {
            // A null job throws when its Name is read, and the catch turns that into an empty
            // list.
            try
            {
                //get the reference stations 
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.ReferenceStationPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    // Projects each matched value straight to a ReferenceStation; the result is
                    // the same as the loop-based lists used by the other record types.
                    return getValuesPair.Select(x => ServiceMethod.DeserialContent<ReferenceStation>(x.Item2)).ToList();
                }
                else
                    return new List<ReferenceStation>();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return new List<ReferenceStation>();
            }
        }

        /// <summary>
        /// add the reference stations
        /// </summary>
        /// <param name="referenceStation">reference stations</param>
        /// <returns>add result</returns>
        public NamePoco AddReferenceStation(ReferenceStation referenceStation, NamePoco job)
        {
            try
            {
                //check the parameter
                if (referenceStation == null || job == null)
                {
                    // Both arguments are checked before anything is written, so a missing station
                    // or job never creates a partial entry.
                    return new NamePoco(ReturnCode.INVALID_PARAMETER_VALUE);
                }

                // The timestamp is set on the caller's own object before it is serialized, so the
                // caller sees the new UTC time after the call whatever the outcome.
                referenceStation.TimeStamp = DateTime.UtcNow;

                //serialize
                string content = ServiceMethod.SerialContent(referenceStation);
                // The key is the job-scoped head followed by the name ServiceMethod derives from
                // the station; GetReferenceStation(ReferenceStation, job) derives the same name,
                // which lets a station be looked up again by its defining fields.
                string name = ConfigTags.ReferenceStationConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + ServiceMethod.GetReferenceStationRecordName(referenceStation);
                // The store's return code is passed through inside a NamePoco, so callers get the
                // exact code and not just a success flag.
                return new NamePoco(configManager.Add(name, content));
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                // An exception gives the same INVALID_PARAMETER_VALUE code as a null argument, so
                // the two cases can't be told apart from the result.
                return new NamePoco(ReturnCode.INVALID_PARAMETER_VALUE);
            }
        }

        /// <summary>
        /// get the special reference station
        /// </summary>
        /// <param name="referenceStation">reference station define</param>
        /// <returns>reference station</returns>
        public ReferenceStation GetReferenceStation(ReferenceStation referenceStation, NamePoco job)
        {
            // Derives the record name from the station's defining fields and delegates, so lookups
            // by object and by name share one key format.
            return GetReferenceStation(ServiceMethod.GetReferenceStationRecordName(referenceStation), job);
        }

        /// <summary>
        /// Here name is only the suffix that follows the job-scoped head, not the full store key.
        /// </summary>
        public ReferenceStation GetReferenceStation(string name, NamePoco job)
        {
            try
            {
                // A blank name or missing job returns null before any key is built; a null, empty
                // or whitespace-only name could otherwise only match the bare head.
                if (string.IsNullOrWhiteSpace(name) || job == null)
                {
                    return null;
                }

                //get the referencestaion name
                string realName = ConfigTags.ReferenceStationConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + name;

                Tuple<string, DateTime, DateTime> tuple;
                // Only the content element of the returned tuple is used, and a failed lookup
                // gives null, the same as a missing entry.
                if (configManager.TryGetValueWithTime(realName, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<ReferenceStation>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// delete the reference station
        /// </summary>
        /// <returns>delet result</returns>
        public bool DeleteReferenceStations(NamePoco job)
        {
            try
            {
                // A missing job is rejected up front because the job name is what limits the
                // removal to one job's stations.
                if (job == null)
                {
                    return false;
                }

                // Uses the job-scoped pattern, so only that job's reference stations are matched
                // and removed.
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.ReferenceStationPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    // Each match's Item1 is its full key; the return code of each Remove is not
                    // checked.
                    getValuesPair.ForEach(x => configManager.Remove(x.Item1));
                }

                // True means the lookup and loop ran without an exception, including when nothing
                // matched and whatever each Remove returned.
                return true;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        #endregion

        #region antenna record
        /// <summary>
        /// list all the antenna records
        /// </summary>
        /// <returns>antenna records</returns>
        public List<AntennaRecord> ListAntennaRecords(NamePoco job)
        {
            // Unlike the delete methods, this one has no null check on the job; a null job throws
            // on job.Name and is logged and returned as an empty list.
            try
            {
                //get the antenna records 
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.AntennaRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    List<AntennaRecord> listInner = new List<AntennaRecord>();
                    // Any entry that fails to deserialize aborts the whole list and falls through
                    // to the catch.
                    getValuesPair.ForEach(e => listInner.Add(ServiceMethod.DeserialContent<AntennaRecord>(e.Item2)));
                    return listInner;
                }
                else
                    return new List<AntennaRecord>();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return new List<AntennaRecord>();
            }
        }

        /// <summary>
        /// add the antenna record
        /// </summary>
        /// <param name="antennaRecord">antenna</param>
        /// <returns>add result</returns>
        public bool AddAntennaRecord(AntennaRecord antennaRecord, NamePoco job)
        {
            // The key is the job-scoped antenna head plus the name derived from the record; a null
            // job or record throws and is returned as false.
            try
            {
                //serialize
                string name = ConfigTags.AntennaRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + ServiceMethod.GetAntennaRecordName(antennaRecord);
                string content = ServiceMethod.SerialContent(antennaRecord);
                return configManager.Add(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// get the antenna record by antenna record define
        /// </summary>
        /// <param name="antennaRecord">antenna record define</param>
        /// <returns>antenna record</returns>
        public AntennaRecord GetAntennaRecord(AntennaRecord antennaRecord, NamePoco job)
        {
            // Uses the same name derivation as AddAntennaRecord, so a record passed in with the
            // same defining fields resolves to the stored key.
            return GetAntennaRecord(ServiceMethod.GetAntennaRecordName(antennaRecord), job);
        }

        public AntennaRecord GetAntennaRecord(string name, NamePoco job)
        {
            try
            {
                // No guard here: a null job throws on its Name and comes back as null, and a null
                // name is concatenated as empty, leaving the bare head as the key.
                string realName = ConfigTags.AntennaRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + name;

                Tuple<string, DateTime, DateTime> tuple;
                if (configManager.TryGetValueWithTime(realName, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<AntennaRecord>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// delete the antenna records
        /// </summary>
        /// <returns>delet result</returns>
        public bool DeleteAntennaRecords(NamePoco job)
        {
            try
            {
                // The job is required because its name scopes the pattern; without the check every
                // call would throw and log before returning false.
                if (job == null)
                {
                    return false;
                }

                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.AntennaRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    // Removes every antenna key that matched this job; base antenna records use
                    // their own pattern and are not touched.
                    getValuesPair.ForEach(x => configManager.Remove(x.Item1));
                }

                // Returns true whenever no exception occurred, even if no records matched.
                return true;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        #endregion


        #region base antenna record
        /// <summary>
        /// list all the base antenna records
        /// </summary>
        /// <returns>base antenna records</returns>
        public List<AntennaRecord> ListBaseAntennaRecords(NamePoco job)
        {
            // Base antenna records share the AntennaRecord type and name derivation with ordinary
            // antenna records but use a separate head and pattern, so the two sets are listed,
            // read and deleted independently.
            try
            {
                //get the base antenna records 
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.BaseAntennaRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    List<AntennaRecord> listInner = new List<AntennaRecord>();
                    getValuesPair.ForEach(e => listInner.Add(ServiceMethod.DeserialContent<AntennaRecord>(e.Item2)));
                    return listInner;
                }
                else
                    return new List<AntennaRecord>();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return new List<AntennaRecord>();
            }
        }

        /// <summary>
        /// add the base antenna record
        /// </summary>
        /// <param name="antennaRecord">antenna</param>
        /// <returns>add result</returns>
        public bool AddBaseAntennaRecord(AntennaRecord antennaRecord, NamePoco job)
        {
            // Builds the key from the base antenna head, so an identical AntennaRecord can be
            // stored both as an ordinary antenna and as a base antenna under different keys.
            try
            {
                //serialize
                string name = ConfigTags.BaseAntennaRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + ServiceMethod.GetAntennaRecordName(antennaRecord);
                string content = ServiceMethod.SerialContent(antennaRecord);
                return configManager.Add(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// get the base antenna record by antenna record define
        /// </summary>
        /// <param name="antennaRecord">antenna record define</param>
        /// <returns>antenna record</returns>
        public AntennaRecord GetBaseAntennaRecord(AntennaRecord antennaRecord, NamePoco job)
        {
            // Derives the same name as AddBaseAntennaRecord and delegates to the name-based
            // lookup.
            return GetBaseAntennaRecord(ServiceMethod.GetAntennaRecordName(antennaRecord), job);
        }

        public AntennaRecord GetBaseAntennaRecord(string name, NamePoco job)
        {
            try
            {
                // The base antenna head is used here; passing an ordinary antenna's name finds it
                // only if an entry with the same name also exists under this head.
                string realName = ConfigTags.BaseAntennaRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + name;

                Tuple<string, DateTime, DateTime> tuple;
                if (configManager.TryGetValueWithTime(realName, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<AntennaRecord>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// delete the base antenna records
        /// </summary>
        /// <returns>delet result</returns>
        public bool DeleteBaseAntennaRecords(NamePoco job)
        {
            try
            {
                if (job == null)
                {
                    return false;
                }

                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.BaseAntennaRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    // Each matched full key is removed in turn, and individual removal results are
                    // ignored.
                    getValuesPair.ForEach(x => configManager.Remove(x.Item1));
                }

                return true;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        #endregion

        #region total station record memory

        /// <summary>
        /// list all the total station records
        /// </summary>
        /// <returns>total station recods</returns>
        public List<TotalStationRecord> ListTotalStationRecords()
        {
            try
            {
                // Total station records are global: the pattern is used as is, with no job
                // substitution, so every stored total station is returned.
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.TotalStationRecordPattern);
                if (getValuesPair != null)
                {
                    List<TotalStationRecord> listInner = new List<TotalStationRecord>();
                    // Each value is deserialized into a TotalStationRecord, and a single failure
                    // empties the whole result through the catch.
                    getValuesPair.ForEach(e => listInner.Add(ServiceMethod.DeserialContent<TotalStationRecord>(e.Item2)));
                    return listInner;
                }
                else
                    return new List<TotalStationRecord>();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return new List<TotalStationRecord>();
            }
        }

        /// <summary>
        /// get the total station by serial number
        /// </summary>
        /// <param name="serialNumber">serial number</param>
        /// <returns>return the total station</returns>
        public TotalStationRecord GetTotalStation(string serialNumber)
        {
            try
            {
                // The key is the total station head plus the serial number, which must match the
                // SerialNumber the record was added with.
                string name = ConfigTags.TotalStationRecordConfigHead + serialNumber;

                Tuple<string, DateTime, DateTime> tuple;
                if (configManager.TryGetValueWithTime(name, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<TotalStationRecord>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// add new total station
        /// </summary>
        /// <param name="totalStationRecord">total station</param>
        /// <returns>return whether already add total station</returns>
        public bool AddTotalStationRecord(TotalStationRecord totalStationRecord)
        {
            try
            {
                // The key uses the record's SerialNumber property; a null record throws and is
                // returned as false.
                string name = ConfigTags.TotalStationRecordConfigHead + totalStationRecord.SerialNumber;
                string content = ServiceMethod.SerialContent(totalStationRecord);
                return configManager.Add(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// delete the total station by serial number
        /// </summary>
        /// <param name="serialNumber">serial number</param>
        /// <returns>whether already delete the total station</returns>
        public bool DeleteTotalStationRecord(string serialNumber)
        {
            try
            {
                string name = ConfigTags.TotalStationRecordConfigHead + serialNumber;
                // No listing is done here; only the one exact key built from the serial number is
                // removed, and the store's return code decides the result.
                return configManager.Remove(name).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }
        #endregion

        #region station record
        /// <summary>
        /// list all the station records
        /// </summary>
        /// <returns>stration records</returns>
        public List<StationRecord> ListStationRecords(NamePoco job)
        {
            // A null job throws on job.Name inside the try and yields an empty list.
            try
            {
                //get the station records 
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.StationRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    List<StationRecord> listInner = new List<StationRecord>();
                    getValuesPair.ForEach(e => listInner.Add(ServiceMethod.DeserialContent<StationRecord>(e.Item2)));
                    return listInner;
                }
                else
                    return new List<StationRecord>();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return new List<StationRecord>();
            }
        }

        /// <summary>
        /// add the station record
        /// </summary>
        /// <param name="stationRecord">station</param>
        /// <returns>add result</returns>
        public bool AddStationRecord(StationRecord stationRecord, NamePoco job)
        {
            // The key is the job-scoped station head plus the name that ServiceMethod derives from
            // the record, and the value is the serialized record.
            try
            {
                //serialize
                string name = ConfigTags.StationRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + ServiceMethod.GetStationRecordName(stationRecord);
                string content = ServiceMethod.SerialContent(stationRecord);
                // The store's return code is reduced to a success flag.
                return configManager.Add(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// get the station record by station record define
        /// </summary>
        /// <param name="stationRecord">station record define</param>
        /// <returns>station record</returns>
        public StationRecord GetStationRecord(StationRecord stationRecord, NamePoco job)
        {
            // Derives the station name from the record and delegates, keeping object and name
            // lookups on one key format.
            return GetStationRecord(ServiceMethod.GetStationRecordName(stationRecord), job);
        }

        public StationRecord GetStationRecord(string name, NamePoco job)
        {
            try
            {
                // name is the suffix after the job-scoped station head; a null job throws and
                // returns null through the catch.
                string realName = ConfigTags.StationRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + name;

                Tuple<string, DateTime, DateTime> tuple;
                if (configManager.TryGetValueWithTime(realName, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<StationRecord>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// delete the station record
        /// </summary>
        /// <returns>delet result</returns>
        public bool DeleteStationRecords(NamePoco job)
        {
            try
            {
                // A null job returns false before any pattern is built.
                if (job == null)
                {
                    return false;
                }

                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.StationRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    // Removes every matched station key for this job without checking each result.
                    getValuesPair.ForEach(x => configManager.Remove(x.Item1));
                }

                // True covers the case where no station records existed for the job.
                return true;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        #endregion

        #region target record

        /// <summary>
        /// list all the target records
        /// </summary>
        /// <returns>target records</returns>
        public List<TargetRecord> ListTargetRecords(NamePoco job)
        {
            // A null job throws on job.Name and comes back as an empty list.
            try
            {
                //get the target records 
                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.TargetRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    List<TargetRecord> listInner = new List<TargetRecord>();
                    // Each matched value is deserialized into a TargetRecord in the order the
                    // store returns the matches.
                    getValuesPair.ForEach(e => listInner.Add(ServiceMethod.DeserialContent<TargetRecord>(e.Item2)));
                    return listInner;
                }
                else
                    return new List<TargetRecord>();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return new List<TargetRecord>();
            }
        }

        /// <summary>
        /// add the target record
        /// </summary>
        /// <param name="targetRecord">target</param>
        /// <returns>add result</returns>
        public bool AddTargetRecord(TargetRecord targetRecord, NamePoco job)
        {
            // The key is the job-scoped target head plus the name derived from the record; a null
            // record or job throws and returns false.
            try
            {
                //serialize
                string name = ConfigTags.TargetRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + ServiceMethod.GetTargetRecordName(targetRecord);
                string content = ServiceMethod.SerialContent(targetRecord);
                // Only a success return code from the store gives true.
                return configManager.Add(name, content).IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// get the target record by target record define
        /// </summary>
        /// <param name="targetRecord">target record define</param>
        /// <returns>target record</returns>
        public TargetRecord GetTargetRecord(TargetRecord targetRecord, NamePoco job)
        {
            // Derives the target name from the record's defining fields and delegates to the
            // name-based lookup.
            return GetTargetRecord(ServiceMethod.GetTargetRecordName(targetRecord), job);
        }

        public TargetRecord GetTargetRecord(string name, NamePoco job)
        {
            try
            {
                // name is only the suffix after the job-scoped target head; a null job throws and
                // the result is null.
                string realName = ConfigTags.TargetRecordConfigHead.Replace(ConfigTags.ConfigReplace, job.Name) + name;

                Tuple<string, DateTime, DateTime> tuple;
                if (configManager.TryGetValueWithTime(realName, out tuple).IsSuccess())
                    return ServiceMethod.DeserialContent<TargetRecord>(tuple.Item1);
                else
                    return null;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// delete the target record
        /// </summary>
        /// <returns>delet result</returns>
        public bool DeleteTargetRecords(NamePoco job)
        {
            try
            {
                // Rejects a missing job so the delete stays limited to one job's targets.
                if (job == null)
                {
                    return false;
                }

                var getValuesPair = configManager.GetValuesNameLike(ConfigTags.TargetRecordPattern.Replace(ConfigTags.ConfigReplace, job.Name));
                if (getValuesPair != null)
                {
                    // Each matched target key is removed, and the return code of each removal is
                    // not checked.
                    getValuesPair.ForEach(x => configManager.Remove(x.Item1));
                }

                // True means no exception was raised, whether or not any targets were found or
                // removed.
                return true;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        #endregion
    }
}
