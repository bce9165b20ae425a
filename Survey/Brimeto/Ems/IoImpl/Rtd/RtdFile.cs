using System;
using System.IO;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.IoImpl.Rtd
{
    /// <summary>
    /// A datum transformation received from the receiver's corrections (RTCM datum messages), kept
    /// as a file in the geodata folder: the parameters and, when the transformation has one, the
    /// residual grid, as JSON. The file is named after the source and target datums and the system.
    /// </summary>
    public class RtdFile
    {
        private class Content
        {
            public DatumRtcmParameters Parameters { get; set; }
            public DatumRtcmGridResiduals GridResiduals { get; set; }
        }

        private Content content = new Content();
        private string fileName;

        public string MakeFilenameFromParams(DatumRtcmParameters parameters, DatumRtcmGridResiduals gridResiduals)
        {
            if (parameters == null || string.IsNullOrWhiteSpace(parameters.SourceName) || string.IsNullOrWhiteSpace(parameters.TargetName))
            {
                return null;
            }
            fileName = string.Format("{0}_{1}_{2}.rtd", parameters.SourceName, parameters.TargetName, parameters.SystemIDNumber);
            return fileName;
        }

        /// <summary>
        /// Takes the broadcast transformation; the grid only when the parameters say it is involved.
        /// </summary>
        public bool LoadFromDatum(DatumRtcmParameters parameters, DatumRtcmGridResiduals gridResiduals)
        {
            if (parameters == null)
            {
                return false;
            }
            content = new Content { Parameters = parameters, GridResiduals = (parameters.InvolvedTransformationMessages & 1) == 1 ? gridResiduals : null };
            return true;
        }

        public bool LoadFile(string path)
        {
            try
            {
                content = PlatBase.JsonNetSerializer.Deserialize<Content>(File.ReadAllText(path));
                fileName = Path.GetFileName(path);
                return content != null && content.Parameters != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the broadcast parameters differ from the file's; with take, the file takes them.
        /// </summary>
        public bool IsDifferentParams(DatumRtcmParameters parameters, bool take)
        {
            bool different = PlatBase.JsonNetSerializer.Serialize(parameters) != PlatBase.JsonNetSerializer.Serialize(content.Parameters);
            if (different && take)
            {
                content.Parameters = parameters;
            }
            return different;
        }

        /// <summary>
        /// Whether the broadcast grid differs from the file's; with take, the file takes it.
        /// </summary>
        public bool IsGridChanged(DatumRtcmGridResiduals gridResiduals, bool take)
        {
            bool changed = PlatBase.JsonNetSerializer.Serialize(gridResiduals) != PlatBase.JsonNetSerializer.Serialize(content.GridResiduals);
            if (changed && take)
            {
                content.GridResiduals = gridResiduals;
            }
            return changed;
        }

        public void WriteFile(string directory)
        {
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, fileName), PlatBase.JsonNetSerializer.Serialize(content));
        }
    }
}
