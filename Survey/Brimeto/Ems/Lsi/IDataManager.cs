/*
 * Stores geometric features grouped into datasets. Reads report a ReturnCode and hand the found
 * object back through an out parameter, while Add and Update accept either one item or a sequence.
 * Factory methods build new feature and dataset objects for a dataset id or name and SRID. The
 * monitor variant adds bounding-box queries and events that signal when a feature, a group of
 * features or a whole dataset is invalidated.
 */
using System;
using System.Collections.Generic;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter)]
    public interface IDataManager : IManager
    {
        ReturnCode AddFeature(IGeoFeature feature);
        ReturnCode AddFeature(IEnumerable<IGeoFeature> features);
        ReturnCode UpdateFeature(IGeoFeature feature);
        ReturnCode UpdateFeature(IEnumerable<IGeoFeature> features);
        ReturnCode TryGetFeature(int id, out IGeoFeature feature);
        ReturnCode RemoveFeature(int id);

        IGeoFeature CreateFeature(int datasetId, FeatureFlag flags);

        /// <summary>
        /// The predicate receives each feature's id, geometry type and flags and returns a bool
        /// that decides whether the feature is included.
        /// </summary>
        IEnumerable<IGeoFeature> GetFeatures(Func<int, GeometryType, FeatureFlag, bool> predicate);

        ReturnCode AddDataSet(IDataSetMetadata dataset);
        ReturnCode UpdateDataSet(IDataSetMetadata dataset);
        ReturnCode TryGetDataSet(int id, out IDataSetMetadata dataset);
        /// <summary>
        /// Removal comes in three forms by name: the dataset alone, the dataset together with its
        /// features, or only its features.
        /// </summary>
        ReturnCode RemoveDataSet(int id);
        ReturnCode RemoveDataSetWithFeatures(int id);
        ReturnCode RemoveDataSetAllFeatures(int id);
        /// <summary>
        /// The dataset type defaults to Vector when it is omitted.
        /// </summary>
        IDataSetMetadata CreateDataSet(string name, int srid, DataSetType type = DataSetType.Vector);
        IEnumerable<IDataSetMetadata> GetDataSets(Func<string, DataSetType, bool> predicate);
    }

    [Code(Developers.Peter)]
    interface IDataManagerWithMonitor : IDataManager, IManager
    {
        bool EnabledInvalidated { get; set; }
        /// <summary>
        /// The box is given by its min and max x and y within one dataset; the filter receives a
        /// feature id.
        /// </summary>
        IEnumerable<IGeoFeature> GetFeatures(double minx, double miny, double maxx, double maxy,
            int datasetId, Func<int, bool> filter);
        double[] GetBoundingBox(int datasetId);

        /// <summary>
        /// int for feature id, or dataset id
        /// </summary>
        event Cross.Handler.ProtectedEventHandler<int, int> FeatureInvalidated;
        /// <summary>
        /// Carries a list of ids for a batch invalidation, while the single-id event carries one.
        /// </summary>
        event Cross.Handler.ProtectedEventHandler<int, List<int>> FeaturesInvalidated;
        event Cross.Handler.ProtectedEventHandler<int> DataSetInvalidated;
    }
}
