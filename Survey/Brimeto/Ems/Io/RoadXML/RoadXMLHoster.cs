/*
 * Reads and writes road files with one XmlSerializer for BrimetoRoad. Every failure becomes a
 * logged error and a null or false result instead of an exception.
 */
using System;
using System.Composition;
using System.IO;
using System.Xml.Serialization;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Io.RoadXML
{
    /// <summary>
    /// Reads and writes a BrimetoRoad as XML; null or false when the file cannot be read or written.
    /// </summary>
    [Export(typeof(IRoadXMLHoster)), Shared]
    internal class RoadXMLHoster : IRoadXMLHoster
    {
        /// <summary>
        /// Built once for the type and shared by every read and write.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(BrimetoRoad));

        public BrimetoRoad ReadRxl(string path)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return (BrimetoRoad)serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                Log.Logger(this).ErrorException("Error in reading road XML " + path, e);
                // Callers must check for null; the cause is only in the log.
                return null;
            }
        }

        public bool WriteRxl(string path, BrimetoRoad roadInfo)
        {
            try
            {
                // File.Create replaces any file already at the path.
                using (var stream = File.Create(path))
                {
                    serializer.Serialize(stream, roadInfo);
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Logger(this).ErrorException("Error in writing road XML " + path, e);
                return false;
            }
        }
    }
}
