/*
 * Exposes geo features and their datasets stored through an SQLite-backed CRUD provider, handing
 * callers wrapper objects while the provider works with the underlying entities. Every add, update
 * and remove stamps or checks ids first, calls the provider, and only when the call succeeds
 * publishes an invalidation event carrying the dataset id and the affected feature ids. Those
 * events fire only while EnabledInvalidated is true. Spatial queries run raw SQL against the
 * Entity_Feature table: one computes a dataset's combined extent, the other returns features whose
 * stored box overlaps a query box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Composition;
using System.Globalization;

using SQLite.Net;

using Brimeto.Ems.Bsi.Data;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Cross.Handler;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;

using Brimeto.Ems.DomainModel;
using Brimeto.Ems.Bsi;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// The DataManager feature will act as the logical layer sitting on top of the BsiData DB, and will communicate with the DB 
    /// layer via the domain model entities.
    /// </summary>
    [Code(Developers.Peter)]
    [Export(typeof(IDataManager))]
    [Export(typeof(IDataManagerWithMonitor))]
    [Shared]
    internal class DataManager : ManagerBase, IDataManager, IDataManagerWithMonitor
    {
        /// <summary>
        /// The single SQLite provider, obtained once in the constructor and shared by every method
        /// in the class.
        /// </summary>
        private readonly ICrudProvider crud;

        /// <summary>
        /// Initializes a new instance of the DataManager class.
        /// </summary>
        /// <param name="crudProviderFactory">An ICrudProviderFactory instance.</param>
        [ImportingConstructor]
        public DataManager(ICrudProviderFactory crudProviderFactory)
        {
            Requires.NotNull(crudProviderFactory, "crudProviderFactory");

            // The factory is asked for the SQLite provider specifically, and the check after it
            // fails construction if the factory returned none.
            this.crud = crudProviderFactory.GetOrCreate(CrudProviderType.SQLite);

            Requires.NotNull(this.crud, "crudProvider");
        }

        #region IGeoFeatureManager

        public ReturnCode AddFeature(IGeoFeature feature)
        {
            Requires.NotNull(feature, "feature");
            // Only the internal wrapper carries an Entity, so any other IGeoFeature implementation
            // is rejected before the casts below.
            Requires.Argument(feature is Internal.GeoFeature, "feature", "The type of feature is invalid");
            // A new feature must still carry the default id; one that already has an id is refused
            // rather than inserted again.
            Requires.Argument(Defaults.IsDefaultId(feature.Id), "feature", "The id of feature is invalid");

            (feature as Internal.GeoFeature).Entity.UpdatedUtc = DateTime.UtcNow;

            var retCode = this.crud.LogicCreate(  (feature as Internal.GeoFeature).Entity);
            if (retCode.IsSuccess())
            {
                // Reached only after a successful create, so listeners never hear about a feature
                // that failed to store.
                this.OnFeatureInvalidated((feature as Internal.GeoFeature).DataSetId, (feature as Internal.GeoFeature).Id);
            }

            return retCode;
        }

        public ReturnCode AddFeature(IEnumerable<IGeoFeature> features)
        {
            Requires.NotNull(features, "feature");

            for (int i = 0; i < features.Count(); i++)
            {
                // The as cast yields null for foreign implementations, and the check on the next
                // line rejects that null before Entity is touched.
                var fea = features.ElementAt(i) as Internal.GeoFeature;
                Requires.Argument(fea is Internal.GeoFeature, "feature", "The type of feature is invalid");
                Requires.Argument(Defaults.IsDefaultId(features.ElementAt(i).Id), "feature", "The id of feature is invalid");

                fea.Entity.UpdatedUtc = DateTime.UtcNow;
            }

            var retCode = this.crud.LogicCreate(features.Select(x => (x as Internal.GeoFeature).Entity));
            if (retCode.IsSuccess())
            {
                // The whole batch is announced under the first feature's DataSetId.
                this.OnFeaturesInvalidated(features.ElementAt(0).DataSetId, features.Select(x => x.Id).ToList());
            }

            return retCode;
        }

        public ReturnCode UpdateFeature(IGeoFeature feature)
        {
            Requires.NotNull(feature, "feature");
            // Unlike UpdateDataSet, no id check is made here, so the provider's LogicUpdate alone
            // decides what happens to an unsaved feature.
            Requires.Argument(feature is Internal.GeoFeature, "feature", "The type of feature is invalid");

            (feature as Internal.GeoFeature).Entity.UpdatedUtc = DateTime.UtcNow;

            var retCode = this.crud.LogicUpdate((feature as Internal.GeoFeature).Entity);
            if (retCode.IsSuccess())
            {
                this.OnFeatureInvalidated((feature as Internal.GeoFeature).DataSetId, (feature as Internal.GeoFeature).Id);
            }

            return retCode;
        }

        public ReturnCode UpdateFeature(IEnumerable<IGeoFeature> features)
        {
            Requires.NotNull(features, "feature");

            for (int i = 0; i < features.Count(); i++)
            {
                var fea = features.ElementAt(i) as Internal.GeoFeature;
                Requires.Argument(fea is Internal.GeoFeature, "feature", "The type of feature is invalid");
                fea.Entity.UpdatedUtc = DateTime.UtcNow;
            }

            var retCode = this.crud.LogicUpdate(features.Select(x => (x as Internal.GeoFeature).Entity));
            if (retCode.IsSuccess())
            {
                this.OnFeaturesInvalidated(features.ElementAt(0).DataSetId, features.Select(x => x.Id).ToList());
            }

            return retCode;
        }

        public ReturnCode TryGetFeature(int id, out IGeoFeature feature)
        {
            Requires.Argument(!Defaults.IsDefaultId(id), "id", "The id is invalid");

            FeatureEntity featureEntity;
            var retCode = this.crud.LogicTryGet(id, out featureEntity);

            // When the provider finds nothing, the out value is null and the provider's return
            // code is passed through unchanged.
            feature = featureEntity==null?null : new Internal.GeoFeature(featureEntity);

            return retCode;
        }

        public ReturnCode RemoveFeature(int id)
        {
            Requires.Argument(!Defaults.IsDefaultId(id), "id", "The id is invalid");

            // The entity is read first because the invalidation event needs its DataSetId, which
            // the id alone does not give. A missing row returns Error_NotFound without calling
            // delete.
            var featureEntity = this.crud.Read<FeatureEntity>(id);
            if (featureEntity != null)
            {
                var retCode = this.crud.LogicDelete<FeatureEntity>(id);
                if (retCode.IsSuccess())
                {
                    this.OnFeatureInvalidated((featureEntity.DataSetId), id);
                }
                return retCode;
            }
            return ReturnCode.Error_NotFound;
        }
        public IGeoFeature CreateFeature(int datasetId, FeatureFlag flags)
        {
            // Builds an unsaved feature with its creation time set. Its Id is left at its initial
            // value, and nothing is stored until the result is passed to AddFeature.
            return new Internal.GeoFeature(new FeatureEntity { DataSetId = datasetId ,Flags = (short)flags, CreatedUtc = DateTime.UtcNow });
        }
        public IEnumerable<IGeoFeature> GetFeatures(Func<int, GeometryType, FeatureFlag, bool> predicate)
        {
            // Stored Type and Flags numbers are cast back to their enums before the caller's
            // predicate sees them. Each match is wrapped in a GeoFeature as the result is
            // enumerated.
            return this.crud.ReadMany<FeatureEntity>(
                                x =>predicate.Invoke(x.DataSetId, (GeometryType)x.Type ,(FeatureFlag) x.Flags))
                            .Select(x => new Internal.GeoFeature(x));
        }
        #endregion

        #region IDataSetManager

        public ReturnCode AddDataSet(IDataSetMetadata dataset)
        {
            Requires.NotNull(dataset, "dataset");
            Requires.Argument(dataset is Internal.DataSetMetadata, "dataset", "The type of dataset is invalid");
            Requires.Argument(Defaults.IsDefaultId((dataset as Internal.DataSetMetadata).Id), "dataset", "The id of dataset is invalid");

            (dataset as Internal.DataSetMetadata).Entity.UpdatedUtc = DateTime.UtcNow;
            var retCode =this.crud.LogicCreate((dataset as Internal.DataSetMetadata).Entity);
            if (retCode.IsSuccess())
            {
                // The dataset id is read from the wrapper after the create call, so it reflects
                // whatever the provider left in the entity.
                this.OnDataSetInvalidated((dataset as Internal.DataSetMetadata).Id);
            }

            return retCode;
        }

        public ReturnCode UpdateDataSet(IDataSetMetadata dataset)
        {
            Requires.NotNull(dataset, "dataset");
            Requires.Argument(dataset is Internal.DataSetMetadata, "dataset", "The type of dataset is invalid");
            // An update requires an existing id, the opposite of AddDataSet's check.
            Requires.Argument(!Defaults.IsDefaultId((dataset as Internal.DataSetMetadata).Id), "dataset", "The id of dataset is invalid");

            (dataset as Internal.DataSetMetadata).Entity.UpdatedUtc = DateTime.UtcNow;
            var retCode = this.crud.LogicUpdate((dataset as Internal.DataSetMetadata).Entity);
            if (retCode.IsSuccess())
            {
                this.OnDataSetInvalidated((dataset as Internal.DataSetMetadata).Id);
            }

            return retCode;
        }

        public ReturnCode TryGetDataSet(int id, out IDataSetMetadata dataset)
        {
            Requires.Argument(!Defaults.IsDefaultId(id), "id", "The id is invalid");

            DataSetEntity datasetEntity;
            var retCode = this.crud.LogicTryGet(id, out datasetEntity);

            dataset = datasetEntity == null ? null : new Internal.DataSetMetadata(datasetEntity);
            
            return retCode;
        }

        public ReturnCode RemoveDataSet(int id)
        {
            Requires.Argument(!Defaults.IsDefaultId(id), "id", "The id is invalid");
            
            var retCode = this.crud.LogicDelete<DataSetEntity>(id);
            if (retCode.IsSuccess())
            {
                this.OnDataSetInvalidated(id);
            }

            return retCode;
        }
        public ReturnCode RemoveDataSetWithFeatures(int id)
        {
            Requires.Argument(!Defaults.IsDefaultId(id), "id", "The id is invalid");

            // Feature rows are deleted with raw SQL, bypassing the provider's logic layer. No
            // feature invalidation events fire for them, and the count returned is ignored. Only
            // the dataset removal below publishes an event.
            this.crud.ExecuteScalar<int>("DELETE FROM Entity_Feature WHERE DataSetId=?", id);

            return this.RemoveDataSet(id);
        }

        public ReturnCode RemoveDataSetAllFeatures(int id)
        {
            Requires.Argument(!Defaults.IsDefaultId(id), "id", "The id is invalid");
            // A result below zero is reported as Error_OperationFailed and anything else as Ok.
            // The dataset row itself is kept, and no invalidation event is published.
            if (this.crud.ExecuteScalar<int>("DELETE FROM Entity_Feature WHERE DataSetId=?", id) < 0)
            {
                return ReturnCode.Error_OperationFailed;
            }

            return ReturnCode.Ok;
        }

        public IDataSetMetadata CreateDataSet(string name, int srid, DataSetType type = DataSetType.Vector)
        {
            // Name must hold visible text, while srid is stored as given without checking. Like
            // CreateFeature, the result stays unsaved until AddDataSet.
            Requires.NotNullOrWhiteSpace(name, "name");

            var entity = new DataSetEntity
            {
                Name = name,
                Srid = srid,
                Type = (byte)type,
                CreatedUtc = DateTime.UtcNow
            };

            return new Internal.DataSetMetadata((DataSetEntity)entity);
        }

        public IEnumerable<IDataSetMetadata> GetDataSets(Func<string, DataSetType, bool> predicate)
        {
            return this.crud.ReadMany<DataSetEntity>(
                                x => predicate.Invoke(x.Name, (DataSetType)x.Type))
                            .Select(x => new Internal.DataSetMetadata(x));
        }
        private void OnFeatureInvalidated(int datasetId, int id)
        {
            // An auto-property bool starts false, so none of these helpers publishes anything
            // until a caller switches EnabledInvalidated on.
            if (this.EnabledInvalidated)
            {
                ProtectedEventHandlerHelper.Publish(this.FeatureInvalidated, datasetId, id);
            }
        }

        private void OnFeaturesInvalidated(int datasetId, List<int> ids)
        {
            if (this.EnabledInvalidated)
            {
                ProtectedEventHandlerHelper.Publish(this.FeaturesInvalidated, datasetId, ids);
            }
        }

        private void OnDataSetInvalidated(int id)
        {
            if (this.EnabledInvalidated)
            {
                ProtectedEventHandlerHelper.Publish(this.DataSetInvalidated, id);
            }
        }
        #endregion

        #region IDataManagerWithMonitor

        /// <summary>
        /// Gate shared by all three invalidation helpers. Turning it off suppresses events but not
        /// the writes themselves.
        /// </summary>
        public bool EnabledInvalidated
        {
            get;
            set;
        }

        /// <summary>
        /// The first parameter is datasetId
        /// The second parameter is the id of the invalidated entity
        /// </summary>
        public event ProtectedEventHandler<int, int> FeatureInvalidated;

        /// <summary>
        /// The first parameter is datasetId
        /// The second parameter is the id of the invalidated entities
        /// </summary>
        public event ProtectedEventHandler<int, List<int>> FeaturesInvalidated;

        public event ProtectedEventHandler<int> DataSetInvalidated;

        #endregion

        #region IGeoFeatureManager with Range
        public double[] GetBoundingBox(int datasetId)
        {
            // SQLite builds one text value "minX,minY,maxX,maxY" from the aggregates. With no rows
            // the aggregates are NULL, the concatenation is NULL, and the method returns null.
            // Example: boxes (0,0,2,2) and (1,-1,5,3) give "0.0,-1.0,5.0,3.0".
            var envelope = this.crud.ExecuteScalar<string>("SELECT MIN(MinX) || ',' || MIN(MinY) || ',' || MAX(MaxX) || ',' || MAX(MaxY) FROM Entity_Feature WHERE DataSetId=?", datasetId);

            if (String.IsNullOrWhiteSpace(envelope))
            {
                return null;
            }

            var boundingbox = new double[4];
            var minmaxString = envelope.Split(',');

            for (int i = 0; i < minmaxString.Length; i++)
            {
                // Invariant culture matches SQLite's dot decimal separator, so "-1.0" parses the
                // same under any locale. The array order is minX, minY, maxX, maxY.
                boundingbox[i] = Double.Parse(minmaxString[i], CultureInfo.InvariantCulture);
            }

            return boundingbox;
        }

        public IEnumerable<IGeoFeature> GetFeatures(double minx, double miny, double maxx, double maxy, int datasetId, Func<int, bool> filter)
        {
            if (filter != null)
            {
                // A feature passes when its box overlaps the query box on both axes: stored MinX
                // <= maxx, stored MaxX >= minx, and the same for Y. The arguments are ordered to
                // match the placeholders. Example: a query spanning x 0..10 keeps a feature
                // spanning 8..12, because 8 <= 10 and 12 >= 0. The id filter then runs in memory
                // on the rows returned.
                return this.crud.ReadMany<FeatureEntity>("SELECT * FROM Entity_Feature WHERE DataSetId=? AND MinX <= ? AND MaxX >= ? AND MinY <= ? AND MaxY >= ?", datasetId, maxx, minx, maxy, miny)
                                .Where(x => filter.Invoke(x.Id))
                                .Select(f => new Internal.GeoFeature(f));
            }
            else
            {
                return this.crud.ReadMany<FeatureEntity>("SELECT * FROM Entity_Feature WHERE DataSetId=? AND MinX <= ? AND MaxX >= ? AND MinY <= ? AND MaxY >= ?", datasetId, maxx, minx, maxy, miny).Select(f => new Internal.GeoFeature(f));
            }
        }
        #endregion
    }
}
