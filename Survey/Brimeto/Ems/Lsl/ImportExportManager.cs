/*
 * Moves survey data between files in an import directory and an export directory and the
 * SQLite-backed feature store. ImportFromAsync reads geometries through an IImporter on a
 * thread-pool task, turns each into a FeatureEntity and inserts them in batches. In ErrorRollBack
 * mode, any error makes it delete everything it inserted. ExportToAsync selects stored features by
 * a predicate and passes each one to an IExporter. In both, a ContinueWith block disposes the
 * importer or exporter and maps the task's outcome to an ImportExportResult. The other methods
 * read or write single files relative to the two directories, and CrudProviderExts maps provider
 * results and exceptions to ReturnCode values.
 */
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Bsi.Data;
using Brimeto.Ems.Bsi.Files;
using Brimeto.Ems.Cross;
using Brimeto.Ems.DomainModel;
using Brimeto.Ems.Io.RoadXML;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Misc;
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Definition.Enums;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// Exported through System.Composition as IImportExportManager and marked Shared, so the
    /// container hands every importer of that contract the same instance, and its counters and
    /// directories are shared by all callers.
    /// </summary>
    [Export(typeof(IImportExportManager)), Shared]
    [Code(Developers.Peter)]
    internal class ImportExportManager : ManagerBase, IImportExportManager
    {
        /// <summary>
        /// The SQLite provider, obtained once in the constructor; every insert, delete and read
        /// done by import and export goes through it.
        /// </summary>
        private readonly ICrudProvider crud;
        private readonly ICommonIOFile fileSystem;

        /// <summary>
        /// Counts of running imports and exports. They are changed only with Interlocked, because
        /// the increments run inside Task.Run delegates and the decrements run in continuations,
        /// possibly on different pool threads.
        /// </summary>
        private int numImporting;
        private int numExporting;

        /// <summary>
        /// Base directories that file names passed to the import and export methods are combined
        /// with. The constructor stores the injected paths as given, while the property setters
        /// also create the directory.
        /// </summary>
        private string importDirectory;
        private string exportDirectory;
        private IRoadXMLHoster roadxmlHoster;

        [ImportingConstructor]
        public ImportExportManager(ICommonIOFile fileSystem, ICrudProviderFactory crudProviderFactory,
            IRoadXMLHoster roadxmlHoster,
            [Import("ImportDirectoryPath")] string importDirectory, [Import("ExportDirectoryPath")] string exportDirectory)
        {
            Requires.NotNull(fileSystem, "fileSystem");
            Requires.NotNull(crudProviderFactory, "crudProviderFactory");
            Requires.NotNull(roadxmlHoster, "roadxmlHoster");
            Requires.NotNullOrWhiteSpace(importDirectory, "importDirectory");
            Requires.NotNullOrWhiteSpace(exportDirectory, "exportDirectory");

			this.fileSystem = fileSystem;
			// The factory is asked for a SQLite provider; the check on the next line makes
			// construction fail if it hands back null.
			crud = crudProviderFactory.GetOrCreate(CrudProviderType.SQLite, "");
			Requires.NotNull(crud, "crudProvider");
			this.importDirectory = importDirectory;
            this.exportDirectory = exportDirectory ;
            this.roadxmlHoster = roadxmlHoster;
            this.numImporting = 0;
            this.numExporting = 0;
		}

        public string ImportDirectory
        {
            get { return importDirectory; }
            // The directory is created before the field is replaced, so if DirCreate throws, the
            // previous directory stays in effect.
            set
            {
                Requires.NotNullOrWhiteSpace(value, "ImportDirectory");
                fileSystem.DirCreate(value);
                importDirectory = value;
            }
        }

        public string ExportDirectory
        {
            get { return exportDirectory; }
            set
            {
                // Same rule as ImportDirectory: validate, create, then store.
                Requires.NotNullOrWhiteSpace(value, "ExportDirectory");
                fileSystem.DirCreate(value);
                exportDirectory = value;
            }
        }

		/// <summary>
		/// True lists the import directory and false the export directory. Only bare file names are
		/// returned, so they can be passed straight back as the name argument of the import and
		/// export methods, which add the directory again.
		/// </summary>
		public IEnumerable<string> ListFiles(bool importOrExport, string searchPattern = "*.*")
		{
			var dir = importOrExport ? this.ImportDirectory : this.ExportDirectory;
			return fileSystem.DirSubFiles(dir, searchPattern).Select(x => Path.GetFileName(x));
		}

        /// <summary>
        /// Like the overload above, but for any directory the caller names; only file names, not
        /// full paths, come back.
        /// </summary>
        public IEnumerable<string> ListFiles(string path, string searchPattern = "*.*")
        {
            return fileSystem.DirSubFiles(path, searchPattern).Select(x => Path.GetFileName(x));
        }


        /// <summary>
        /// The name is resolved against ImportDirectory. The returned counts come from the captured
        /// lists, not from the task's tuple, so they also reflect partial progress when the task
        /// faults or is cancelled. The loop never checks ct; the token is only handed to Task.Run.
        /// </summary>
        public async Task<ImportExportResult> ImportFromAsync(string name, IDataSetMetadata dataset, int sourceSrid,
            bool isWgs84, bool isFromLlh, IImporter importer, ImportMode mode, CancellationToken ct, DistanceType distanceType = DistanceType.Meter)
        {
            Requires.NotNullOrWhiteSpace(name, "name");
            Requires.NotNull(dataset, "dataset");
            Requires.NotNull(importer, "importer");

            var path = Path.Combine(ImportDirectory, name);
            // entities is the pending batch, correct holds the Ids of rows already inserted
            // (needed for rollback), and errors counts failed records plus every entity of a
            // failed batch.
            var entities = new List<FeatureEntity>();
            var correct = new List<int>();
            int errors = 0;
            var datasetId = dataset.Id;
            return await Task.Run(() =>
            {
                // The count goes up only once the delegate actually runs; the continuation
                // decrements it for every outcome.
                Interlocked.Increment(ref numImporting);
                // The importer opens the file through fileSystem with FileShare.None, so no other
                // handle can share the file while it is being read. A false result from ReadBegin
                // goes to Requires.ValidState with the path in the message.
                Requires.ValidState(
                    importer.ReadBegin(path, x => fileSystem.FileOpen(x, FileMode.Open, FileAccess.Read, FileShare.None), sourceSrid, isWgs84, isFromLlh),
                    "Error in reading begin when importing " + path);

                List<IGeometry> geom;
                Dictionary<string, string> properties;
                bool isEnd = false;
                do
                {
                    // A record is an error when ReadNext returns false, when the geometry list is
                    // null, or when the list is empty before the end. An empty list together with
                    // isEnd is accepted as a plain end marker. Because continue jumps to the while
                    // test, a failed read that also sets isEnd still ends the loop.
                    if (!importer.ReadNext(out geom, out properties, out isEnd) || geom == null || (geom != null && geom.Count == 0 && !isEnd))
                    {
                        errors++;
                        if (mode == ImportMode.ErrorRollBack)
                        {
                            break;
                        }

                        continue;
                    }

                    // One record can carry several geometries. Each becomes its own entity with
                    // the same serialized properties, and its bounding box is stored as
                    // MinX/MinY/MaxX/MaxY for spatial lookup.
                    foreach (var context in geom)
                    {
                        var bd = context.GetBoundingBox();
                        var fe = new FeatureEntity()
                        {
                            Geometry = context.ToWktString(),
                            DataSetId = datasetId,
                            Properties = PlatBase.JsonNetSerializer.Serialize(properties),
                            Flags = GeomFlags.Active,
                            Type = (byte)context.Type,
                            CreatedUtc = DateTime.UtcNow,
                            UpdatedUtc = DateTime.UtcNow,
                            MinX = bd.Left,
                            MinY = bd.Bottom,
                            MaxX = bd.Right,
                            MaxY = bd.Top
                        };
                        entities.Add(fe);
                    }

                    // A batch is written once it holds more than 10000 entities, or when the end
                    // is reached. Example: with one geometry per record, the first insert happens
                    // after record 10001.
                    const int MAX_BATCH_SIZE = 10000; // 10k batch insert

                    if (entities.Count > MAX_BATCH_SIZE || isEnd)
                    {
                        // After a successful insert, the entity Ids are kept so that a later
                        // rollback can delete exactly these rows.
                        if (crud.Create(entities,false) != Constants.DBCreateFailed)
                        {
                            correct.AddRange(entities.Select(x => x.Id));
                        }
                        else
                        {
                            // A failed batch counts every entity in it as an error. In
                            // ErrorRollBack mode, the batch is dropped and reading stops;
                            // otherwise the batch is discarded and reading goes on.
                            errors += entities.Count;
                            if (mode == ImportMode.ErrorRollBack)
                            {
                                entities.Clear();
                                break;
                            }
                        }

                        entities.Clear();
                    }
                } while (!isEnd);

                // left some data, will import again
                if (entities.Count != 0)
                {
                    // Entities are left over only when the loop ended through a failed read,
                    // either by the ErrorRollBack break or by a failed read that set isEnd. They
                    // are inserted here, and in ErrorRollBack mode they are then removed by the
                    // rollback below.
                    if (crud.Create(entities, false) != Constants.DBCreateFailed)
                    {
                        correct.AddRange(entities.Select(x => x.Id));
                    }
                    else
                    {
                        errors += entities.Count;
                    }

                    entities.Clear();
                }

                // Since errors is already above zero in this case, every row inserted so far is
                // deleted by Id, one call at a time. Example: if two batches with 20002 entities
                // in total were saved and a later record failed, all 20002 rows are deleted.
                if (mode == ImportMode.ErrorRollBack && errors > 0)
                {
                    // delete some already saved
                    correct.ForEach(x => crud.Delete<FeatureEntity>(x));
                    // Clearing the list makes the reported CorrectCount 0 after a rollback.
                    correct.Clear();
                }

                // ReadEnd is told whether to commit. That is true when mode is the ImportMode
                // member with value 0, or when no error occurred.
                Requires.ValidState(importer.ReadEnd(mode == 0 || errors == 0),
                    "Error in writing end when export to " + path);

                // Item2 of this tuple decides the ErrorRollBack result code in the continuation.
                return new Tuple<int, int>(correct.Count, errors);
            }, ct).ContinueWith(x =>
            {
                // ContinueWith is used without options, so this block runs whatever the
                // antecedent's status was; it always disposes the importer, including after a
                // fault.
                Interlocked.Decrement(ref numImporting);
                importer.Dispose();
                if (x.Status == TaskStatus.RanToCompletion)
                {
                    // x.Result is the tuple, so the log line shows both the correct count and the
                    // error count.
                    Log.Logger<ImportExportManager>().Info("Successfully imported {0} items from {1}", x.Result, path);
                    // In ErrorRollBack mode, any error turns the outcome into
                    // Error_OperationFailed. In the other mode, the result is Ok_Created even when
                    // ErrorCount is non-zero.
                    if (mode == ImportMode.ErrorRollBack)
                    {
                        return new ImportExportResult
                        {
                            OpResult = x.Result.Item2 == 0 ? ReturnCode.Ok_Created : ReturnCode.Error_OperationFailed,
                            CorrectCount = correct.Count,
                            ErrorCount = errors
                        };
                    }
                    return new ImportExportResult
                    {
                        OpResult = ReturnCode.Ok_Created,
                        CorrectCount = correct.Count,
                        ErrorCount = errors
                    };
                }
                if (x.Status == TaskStatus.Faulted)
                {
                    // GetBaseException unwraps the AggregateException. Only an exception whose
                    // exact type is ArgumentOutOfRangeException, and not a subclass of it, maps to
                    // Error_InvalidData.
                    var ie = x.Exception.GetBaseException();
                    Log.Logger<ImportExportManager>().ErrorException("Error occurred during importing " + path, ie);
                    return new ImportExportResult
                    {
                        OpResult = ie.GetType() == typeof(ArgumentOutOfRangeException) ? ReturnCode.Error_InvalidData : ReturnCode.Error_OperationFailed,
                        CorrectCount = correct.Count,
                        ErrorCount = errors
                    };
                }
                if (x.Status == TaskStatus.Canceled)
                {
                    Log.Logger<ImportExportManager>().Info("Cancel importing {0}", path );
                    return new ImportExportResult { OpResult = ReturnCode.Error_Cancelled, CorrectCount = correct.Count, ErrorCount = errors };
                }
                // Fallback for any status that none of the branches above handles.
                return new ImportExportResult { OpResult = ReturnCode.Error_Internal, CorrectCount = correct.Count, ErrorCount = errors };
            });
        }

        /// <summary>
        /// The stored FeatureEntity is wrapped in Internal.GeoFeature so that the caller's
        /// predicate sees IGeoFeature. The name is resolved against ExportDirectory.
        /// </summary>
        public Task<ImportExportResult> ExportToAsync(string name, Func<IGeoFeature, bool> predicate, int targetSrid,
            ICrs crsDefault, IExporter exporter, ExportMode mode, CancellationToken ct, DistanceType distanceType = DistanceType.Meter)
        {
            Requires.NotNullOrWhiteSpace(name, "name");
            Requires.NotNull(predicate, "predicate");
            Requires.NotNull(exporter, "exporter");
            var path = Path.Combine(ExportDirectory, name);
            Func<FeatureEntity, bool> predicate2 = (x) =>
            {
                return predicate(new Internal.GeoFeature(x));
            };
            return ExportTo(path, predicate2, targetSrid, crsDefault, exporter, mode, ct, distanceType);
        }

        /// <summary>
        /// Exports every feature whose DataSetId equals the dataset's Id, always with meter
        /// distances.
        /// </summary>
        public Task<ImportExportResult> ExportToAsync(string name, IDataSetMetadata dataset, int targetSrid, ICrs crsDefault, IExporter exporter, ExportMode mode, CancellationToken ct)
        {
            Requires.NotNullOrWhiteSpace(name, "name");
            Requires.NotNull(dataset, "dataset");
            Requires.NotNull(exporter, "exporter");
            var path = Path.Combine(ExportDirectory, name);
			// The Id is copied once, so the predicate does not touch the metadata object for each
			// row.
			var datasetId = dataset.Id;
			Func<FeatureEntity, bool> predicate2 = (x) =>
		   {
			   return x.DataSetId == datasetId;
		   };
            return ExportTo(path, predicate2, targetSrid, crsDefault, exporter, mode, ct, DistanceType.Meter);
        }

        /// <summary>
        /// Shared export worker. Features come from crud.ReadMany and are passed one by one to the
        /// exporter. The counters are captured so that the continuation can report them for any
        /// outcome.
        /// </summary>
        private async Task<ImportExportResult> ExportTo(string path, Func<FeatureEntity, bool> predicate, int targetSrid, ICrs crsDefault,
           IExporter exporter, ExportMode mode, CancellationToken ct, DistanceType distanceType)
        {
            int correct = 0;
            int error = 0;
            return await Task.Run(() =>
            {
                Interlocked.Increment(ref numExporting);
                // The target is opened with FileMode.CreateNew, which in .NET does not overwrite
                // an existing file.
                Requires.ValidState(exporter.WriteBegin(path, x => fileSystem.FileOpen(x, FileMode.CreateNew, FileAccess.Write, FileShare.None), targetSrid, crsDefault),
                    "Error in writing begin when exporting to " + path);
				
                foreach (var obj in crud.ReadMany(predicate ))
                {
                    // The stored WKT text and the JSON properties are turned back into objects.
                    // The HasProjectedXyz flag tells the exporter whether the stored coordinates
                    // are already projected.
                    if (exporter.WriteNext(Io.Wkt.Wkt.DeSerialize(obj.Geometry), PlatBase.JsonNetSerializer.Deserialize<Dictionary<string, string>>(obj.Properties), distanceType, (obj.Flags & GeomFlags.HasProjectedXyz)== GeomFlags.HasProjectedXyz))
                    {
                        correct++;
                    }
                    else
                    {
                        error++;
                        // StopOnError ends the export at the first row the exporter rejects; the
                        // other mode counts the failure and goes on.
                        if (mode == ExportMode.StopOnError)
                        {
                            break;
                        }
                    }
                }

                // WriteEnd gets true when mode is the ExportMode member with value 0, or when no
                // row failed.
                Requires.ValidState(exporter.WriteEnd(mode == 0 || error == 0),"Error in writing end when export to " + path);
                return new Tuple<int, int>(correct, error);
            }, ct).ContinueWith(x =>
            {
                Interlocked.Decrement(ref numExporting);
                exporter.Dispose();
                if (x.Status == TaskStatus.RanToCompletion)
                {
                    Log.Logger<ImportExportManager>().Info("Exported {0} items, fail {1} from {2}", x.Result.Item1, x.Result.Item2, path);
                    // Completion maps to Ok_Created even when some rows failed; those show up only
                    // in ErrorCount.
                    return new ImportExportResult { OpResult = ReturnCode.Ok_Created, CorrectCount = correct, ErrorCount = error };
                }
                if (x.Status == TaskStatus.Faulted)
                {
                    Log.Logger<ImportExportManager>().ErrorException("Error occurred during exporting " + path, x.Exception.GetBaseException());
                    return new ImportExportResult { OpResult = ReturnCode.Error_OperationFailed, CorrectCount = correct, ErrorCount = error };
                }

                if (x.Status == TaskStatus.Canceled)
                {
                    Log.Logger<ImportExportManager>().Info("Cancel exporting {0}", path);
                    return new ImportExportResult { OpResult = ReturnCode.Error_Cancelled, CorrectCount = correct, ErrorCount = error };
                }
                
                return new ImportExportResult { OpResult = ReturnCode.Error_Internal, CorrectCount = correct, ErrorCount = error };
            });
        }

        /// <summary>
        /// ext is appended directly to name, so the caller must include any dot. An existing file
        /// gives Error_Conflict. The content is written as UTF-8 with a byte-order mark and a
        /// trailing newline, and the stream is closed when the writer is disposed.
        /// </summary>
        public ReturnCode ExportStaticSurveyReport(string name, string ext, string content)
        {
            var path = Path.Combine(ExportDirectory, name + ext);
            if (fileSystem.FileExists(path))
                return ReturnCode.Error_Conflict;
            using (var sw = new StreamWriter(fileSystem.FileOpen(path, FileMode.CreateNew, FileAccess.Write, FileShare.None),
                Encoding.UTF8, 4096, false))
            {
                sw.WriteLine(content);
            }
            return ReturnCode.Ok;
        }

        /// <summary>
        /// Writes the report under the bare name, with no extension added.
        /// </summary>
        public ReturnCode ExportStaticSurveyReport(string name, string content)
        {
            return ExportStaticSurveyReport(name, "", content);
        }

        /// <summary>
        /// tr is set to null first, so every return leaves it defined. A missing file gives
        /// Error_NotFound, and a null result from the RoadXML reader gives Error_OperationFailed.
        /// </summary>
        public ReturnCode ImportRoadXml(string name, out BrimetoRoad tr)
        {
            tr = null;
            var path = Path.Combine(ImportDirectory, name);
            if (!fileSystem.FileExists(path))
                return ReturnCode.Error_NotFound;
            tr = roadxmlHoster.ReadRxl(path);
            if (tr == null)
                return ReturnCode.Error_OperationFailed;
            return ReturnCode.Ok;
        }


        /// <summary>
        /// An existing target returns Error_OperationFailed here, not Error_Conflict as in the
        /// other export methods, so callers cannot tell it apart from a write failure.
        /// </summary>
        public ReturnCode ExportRoadXml(string name, BrimetoRoad tr)
        {
            var path = Path.Combine(ExportDirectory, name);
            if (fileSystem.FileExists(path))
                return ReturnCode.Error_OperationFailed;
            if (!roadxmlHoster.WriteRxl(path, tr))
                return ReturnCode.Error_OperationFailed;
            return ReturnCode.Ok;
        }

        /// <summary>
        /// The whole file is read into memory; content stays null unless Ok is returned.
        /// </summary>
        public ReturnCode ImportContent(string fileName, out byte[] content)
        {
            content = null;
            var path = Path.Combine(ImportDirectory, fileName);
            if (!fileSystem.FileExists(path))
                return ReturnCode.Error_NotFound;
            content = fileSystem.FileReadAllBytes(path);
            return ReturnCode.Ok;
        }

        /// <summary>
        /// The existence check comes first, so FileMode.Create does not overwrite a file that is
        /// already there. An empty array produces an empty file.
        /// </summary>
        public ReturnCode ExportContent(string fileName, byte[] content)
        {
            var path = Path.Combine(ExportDirectory, fileName);
            if (fileSystem.FileExists(path))
                return ReturnCode.Error_Conflict;
            using (var s = fileSystem.FileOpen(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                s.Write(content, 0, content.Length);
            }
            return ReturnCode.Ok;
        }
    }


    /// <summary>
    /// Wraps ICrudProvider calls, turning the provider's failure sentinels into ReturnCode values.
    /// Any exception is logged to the "SQL" logger and turned into a code picked separately for
    /// each operation.
    /// </summary>
    [Code(Developers.Peter)]
    static class CrudProviderExts
    {
        /// <summary>
        /// Update failure gives Error_OperationFailed, and an exception gives Error_NotFound.
        /// </summary>
        public static ReturnCode LogicUpdate<T>(this ICrudProvider crud, T obj) where T : class
        {
            try
            {
                if (crud.Update(obj) != Constants.DBUpdateFailed)
                    return ReturnCode.Ok_Updated;
                else
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicUpdate of Crud",e);
                return ReturnCode.Error_NotFound;
            }
        }

        /// <summary>
        /// Batch form of LogicUpdate, with the same code mapping.
        /// </summary>
        public static ReturnCode LogicUpdate<T>(this ICrudProvider crud, IEnumerable<T> obj) where T : class
        {
            try
            {
                if (crud.Update(obj) != Constants.DBUpdateFailed)
                    return ReturnCode.Ok_Updated;
                else
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicUpdate of Crud",e);
                return ReturnCode.Error_NotFound;
            }
        }

        /// <summary>
        /// A delete that returns DBDeleteFailed is reported as Error_NotFound, and an exception as
        /// Error_Internal.
        /// </summary>
        public static ReturnCode LogicDelete<T>(this ICrudProvider crud, object key) where T : class
        {
            try
            {
                if (crud.Delete<T>(key) != Constants.DBDeleteFailed)
                    return ReturnCode.Ok_Accepted;
                else
                    return ReturnCode.Error_NotFound;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicDelete of Crud",e);
                return ReturnCode.Error_Internal;
            }
        }
        /// <summary>
        /// A null read gives Error_NotFound. value is null on every path except Ok.
        /// </summary>
        public static ReturnCode LogicTryGet<T>(this ICrudProvider crud, object key, out T value) where T : class
        {
            try
            {
                var v = crud.Read<T>(key);
                if (v == null)
                {
                    value = null;
                    return ReturnCode.Error_NotFound;
                }

                value = v;
                return ReturnCode.Ok;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicTryGet of Crud",e);
                value = null;
                return ReturnCode.Error_Internal;
            }
        }

        /// <summary>
        /// Inserts with false as the second Create argument, as the importer does. A sentinel
        /// failure gives Error_OperationFailed, and an exception gives Error_Conflict.
        /// </summary>
        public static ReturnCode LogicCreate<T>(this ICrudProvider crud, T obj) where T : class
        {
            try
            {
                if (crud.Create(obj,false) != Constants.DBCreateFailed)
                    return ReturnCode.Ok_Created;
                else // create failed
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicCreate of Crud",e);
                return ReturnCode.Error_Conflict;
            }
        }

        /// <summary>
        /// Batch form of LogicCreate, with the same code mapping.
        /// </summary>
        public static ReturnCode LogicCreate<T>(this ICrudProvider crud, IEnumerable<T> obj) where T : class
        {
            try
            {
                if (crud.Create(obj, false) != Constants.DBCreateFailed)
                    return ReturnCode.Ok_Created;
                else // create failed
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicCreate of Crud",e);
                return ReturnCode.Error_Conflict;
            }
        }
    }
}
