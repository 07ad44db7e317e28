using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using HelperLibrary;


namespace MemoryModule
{
    /// <summary>
    /// Maps a memory's hash to the restore-point file holding it. The hash only narrows the search;
    /// the file content confirms a match.
    /// </summary>
    public class MemoryRestoreRecord
    {
        /// <summary>
        /// Struct with Filename and hashvalue
        /// </summary>
        public struct MemoryHashFileNamePair
        {
            /// <summary>
            /// apropriate filename
            /// </summary>
            public string FileName;
            /// <summary>
            /// hashvalue of the memory
            /// </summary>
            public int HashValue;
        }

        /// <summary>
        /// Collection of found records
        /// </summary>
        public List<MemoryHashFileNamePair> MemoryRestoreColl = new List<MemoryHashFileNamePair>();

        /// <summary>
        /// Used for XML deserialization
        /// </summary>
        public MemoryRestoreRecord()
        {
        }

        /// <summary>
        /// Loads a file from filepath (FileName)
        /// returns object representation of memory restore record file
        /// </summary>
        /// <param name="FileName">Absolute path</param>
        /// <returns></returns>
        public static MemoryRestoreRecord LoadRecord(string FileName)
        {
            if (!File.Exists(FileName))
            {
                throw new LoggedException("LoadMemoryConfig: File doesn't exist");
            }

            XmlSerializer SerializerObj = new XmlSerializer(typeof(MemoryRestoreRecord));

            MemoryRestoreRecord myMem;

            using (TextReader ReadFileStream = new StreamReader(FileName))
            {
                myMem = (MemoryRestoreRecord)SerializerObj.Deserialize(ReadFileStream);
            }
            return myMem;
        }

        /// <summary>
        /// Stores a memory restore record to (FileName) file
        /// </summary>
        /// <param name="FileName"></param>
        public void StoreRecord(string FileName)
        {
            XmlSerializer SerializerObj = new XmlSerializer(typeof(MemoryRestoreRecord));

            TextWriter WriteFileStream = new StreamWriter(FileName);
            SerializerObj.Serialize(WriteFileStream, this);
            WriteFileStream.Close();
        }


        /// <summary>
        /// Checks if the record contains a given memory object, returns the apropriate filename
        /// </summary>
        /// <param name="Mem">Memory to check</param>
        /// <param name="FileName">If found, filename is returned</param>
        /// <param name="Path">Directory of the restore point files</param>
        /// <returns>True, if found</returns>
        public bool FindMemoryRecord(Memory Mem, out string FileName, string Path)
        {
            // serach for the memory which ever size
            foreach (MemoryHashFileNamePair hashfilenamestruct in this.MemoryRestoreColl.ToList())
            {
                int HashValue = hashfilenamestruct.HashValue;
                // Different memories can share a hash, so a hash match is only a candidate.
                if (HashValue.Equals(Mem.GetHashCode()))
                {
                    // first: assure the file is present
                    if (!File.Exists(Path + hashfilenamestruct.FileName))
                    {
                        // it is not! so remove the stale entry and search on; the loop runs over
                        // a copy, so removing does not disturb it
                        this.MemoryRestoreColl.Remove(hashfilenamestruct);
                        continue;
                    }

                    // second: check if serialized restorerecord file contains the memory
                    // load restorerecord file
                    MemoryRestorePoints RestoreObj = MemoryRestorePoints.LoadRestorePoints(Path + hashfilenamestruct.FileName);
                    // A file without a current configuration is an error, not a miss.
                    if (RestoreObj.CurrentMemoryConfig == null)
                    {
                        throw new LoggedException("Current eeprom configuration is empty");
                    }

                    // check if its truly the same
                    if (RestoreObj.CurrentMemoryConfig.Mem.Equals(Mem))
                    {
                        // set filename and return
                        FileName = hashfilenamestruct.FileName;
                        return true;
                    }
                }
            }

            FileName = "";
            return false;
        }

        /// <summary>
        /// A new restore point record entry is created and added.
        /// Check first if that entry does not exist already (FindMemoryRecord),
        /// an existing entry is not replaced.
        /// </summary>
        /// <param name="CurrentMemory">currently save memory</param>
        public void CreateMemoryRecordEntry(string FileName, Memory CurrentMemory)
        {
            // No duplicate check is made; callers check with FindMemoryRecord first.
            MemoryHashFileNamePair newMemoryPair;
            newMemoryPair.FileName = FileName;
            // The stored hash includes string hashes of block names. .NET does not promise these
            // are the same on other runtimes or platforms, so entries match only where hashes are
            // computed the same way.
            newMemoryPair.HashValue = CurrentMemory.GetHashCode();

            this.MemoryRestoreColl.Add(newMemoryPair);
        }


        private MemoryHashFileNamePair FindEntry(string FileName)
        {
            foreach (MemoryHashFileNamePair hashfilenamestruct in this.MemoryRestoreColl)
            {
                if (hashfilenamestruct.FileName == FileName)
                {
                    return hashfilenamestruct;
                }
            }
            // A default pair (null name, hash 0) stands for "not found".
            MemoryHashFileNamePair returnval = new MemoryHashFileNamePair();
            return returnval;
        }

        /// <summary>
        /// deletes entry of given filename
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool DeleteEntry(string FileName)
        {
            MemoryHashFileNamePair entry = FindEntry(FileName);
            // Remove compares the struct's fields, so the first entry with the same name and hash
            // is removed. If none is found, it returns false.
            return this.MemoryRestoreColl.Remove(entry);
        }


    }
}
