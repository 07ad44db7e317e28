/*
 * Keeps a current memory configuration and a list of earlier ones, and saves and loads both as one
 * XML file. Store and Restore each archive a copy of the current configuration in the list before
 * replacing it, so switching keeps the outgoing configuration; Restore also takes the chosen point
 * out of the list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using HelperLibrary;

namespace MemoryModule
{
    public class MemoryRestorePoints
    {
        public List<RestorePoint> restorePoints = new List<RestorePoint>();
        public RestorePoint CurrentMemoryConfig;

        public readonly object MemoryRestoreLock = new object();

        /// <summary>
        /// Throws LoggedException when the file is missing; otherwise returns the deserialized list
        /// and current configuration together.
        /// </summary>
        public static MemoryRestorePoints LoadRestorePoints(string FileName)
        {
            if (!File.Exists(FileName))
            {
                throw new LoggedException("LoadRestorePoints: File doesn't exist");
            }

            XmlSerializer SerializerObj = new XmlSerializer(typeof(MemoryRestorePoints));
            using (TextReader ReadFileStream = new StreamReader(FileName))
            {
                return (MemoryRestorePoints)SerializerObj.Deserialize(ReadFileStream);
            }
        }

        /// <summary>
        /// Schreibt die Restorepoints und die aktuelle Memoryconfiguration in die Datei FileName.
        /// </summary>
        /// <param name="FileName">Name der Datei</param>
        public void StoreRestorePoints(string FileName)
        {
                XmlSerializer SerializerObj = new XmlSerializer(typeof(MemoryRestorePoints));

                TextWriter WriteFileStream = new StreamWriter(FileName);
                SerializerObj.Serialize(WriteFileStream, this);
                WriteFileStream.Close();
        }


        /// <summary>
        /// Stellt eine gegebene Speicherkonfiguration wieder her.
        /// </summary>
        /// <param name="restorePoint">Zu setzende Memoryconfiguration</param>
        public void Restore(RestorePoint restorePoint)
        {
            {
                // RestorePoint does not override Equals, so only the very instance held in
                // restorePoints is found; removing it first means nothing has changed when this
                // throws.
                if (!restorePoints.Remove(restorePoint))
                {
                    throw new LoggedException("Could not restore configuration, because restorepoint was not found");
                }
                // The outgoing configuration is archived as a deep copy, and the chosen point
                // itself, not a copy, becomes current.
                restorePoints.Add(new RestorePoint(CurrentMemoryConfig));
                CurrentMemoryConfig = restorePoint;
            }
        }

        /// <summary>
        /// Speichert die aktuelle Konfiguration
        /// </summary>
        /// <param name="restorePoint">Memorykonfiguration, welche alte ersetzt</param>
        public void Store(RestorePoint restorePoint)
        {
            {
                // When there is no current configuration yet, nothing is archived.
                if (CurrentMemoryConfig != null)
                {
                    restorePoints.Add(new RestorePoint(CurrentMemoryConfig));
                }
                // The argument is kept as given, not copied, so later changes to it change the
                // current configuration.
                CurrentMemoryConfig = restorePoint;
            }
        }
    }
}
