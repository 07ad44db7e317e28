/*
 * Models a memory as a list of lines, each split into named bit blocks, and moves it between XML
 * files, whole-line integers, named block values and a bit matrix. Line reads and writes look a
 * line up by its Address field and let that line pack or unpack its blocks, while named reads and
 * writes go straight to the first block with that name. StdLineSize is the serialized copy of the
 * line width, and LoadMemoryConfig copies it into the private width after reading. Equality and
 * hashing run over the lines in list order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using HelperLibrary;

namespace MemoryModule
{
    /// <summary>
    /// Liste aus memoryLines
    /// </summary>
    public class Memory
    {
        /// <summary>
        /// Liste aus MemoryLine
        /// </summary>
        private List<MemoryLine> mMemoryContent;
        /// <summary>
        /// Liste aus MemoryLine
        /// </summary>
        public List<MemoryLine> MemoryContent
        {
            // Hands out the live list, so lines added or removed through it change this memory;
            // XmlSerializer fills this getter-only list on load by adding items to it.
            get { return mMemoryContent; }
        }
        /// <summary>
        /// Länge einer Memoryline in bits
        /// </summary>
        public uint StdLineSize = 16;
        /// <summary>
        /// Länge einer Memoryline in bits
        /// </summary>
        private uint mLineBitSize;
        /// <summary>
        /// Name des Parityblocks
        /// </summary>
        private const string ParityBlockName = "Parity";
        /// <summary>
        /// Länge einer Memoryline in bits
        /// </summary>
        public uint LineBitSize
        {
            get { return mLineBitSize; }
        }

        /// <summary>
        /// XmlSerializer runs this before it fills any fields, so the width taken here is the
        /// initial 16 and not the value stored in the file.
        /// </summary>
        public Memory()
        {
            mMemoryContent = new List<MemoryLine>();
            mLineBitSize = StdLineSize;
        }
        public Memory(UInt32 LineBitSize)
        {
            mMemoryContent = new List<MemoryLine>();
            mLineBitSize = LineBitSize;
            // Setting StdLineSize as well keeps the width that SaveMemoryConfig writes out equal
            // to the width in use.
            StdLineSize = LineBitSize;
        }
        /// <summary>
        /// Kopiert alles was noetig ist.
        /// </summary>
        /// <param name="ToCpy">Objekt welches zu kopieren ist</param>
        public Memory(Memory ToCpy)
        {
            mMemoryContent = new List<MemoryLine>();
            // On null the copy stays empty, with StdLineSize 16 and LineBitSize 0.
            if (ToCpy != null)
            {
                StdLineSize = ToCpy.StdLineSize;
                mLineBitSize = ToCpy.LineBitSize;
                foreach (MemoryLine line in ToCpy.mMemoryContent)
                {
                    // Each line goes through its copy constructor, which also copies its blocks,
                    // so editing the copy leaves ToCpy unchanged.
                    mMemoryContent.Add(new MemoryLine(line));
                }
            }
        }

        /// <summary>
        /// Lädt für ein Memory benötigte Datei upNN.mem
        /// </summary>
        /// <param name="FileName">Dateename</param>
        /// <returns>Memoryobjekt</returns>
        public static Memory LoadMemoryConfig(String FileName)
        {
            if (!File.Exists(FileName))
            {
                throw new LoggedException("LoadMemoryConfig: File doesn't exist");
            }

            XmlSerializer SerializerObj = new XmlSerializer(typeof(Memory));

            Memory myMem;

            using (TextReader ReadFileStream = new StreamReader(FileName))
            {
                myMem = (Memory)SerializerObj.Deserialize(ReadFileStream);
            }

            // The private width is not serialized and was set by the constructor before
            // StdLineSize was read, so without this step a file with StdLineSize 32 would load
            // with LineBitSize 16.
            myMem.mLineBitSize = myMem.StdLineSize;


            return myMem;
        }

        /// <summary>
        /// Returns true only if the block lengths of every line add up to LineBitSize; on a 16-bit
        /// line, blocks of 4 and 12 pass, blocks of 4 and 8 give false, and an empty memory gives
        /// true.
        /// </summary>
        public bool CheckMemoryConfig()
        {
            foreach (MemoryLine line in mMemoryContent)
            {
                UInt32 bitcount = 0;
                foreach (MemoryBlock block in line.MemLine)
                {
                    bitcount += block.Length;
                }
                if (bitcount != mLineBitSize)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares only the width and the line count, not block layouts or values; null gives
        /// false.
        /// </summary>
        public bool HasSameDimension(Memory OtherMemoryObject)
        {
            bool returnVal = true;
            if (OtherMemoryObject == null)
            {
                returnVal = false;
            }
            else
            {
                if (mLineBitSize != OtherMemoryObject.LineBitSize)
                {
                    returnVal = false;
                }
                if (mMemoryContent.Count != OtherMemoryObject.mMemoryContent.Count)
                {
                    returnVal = false;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Speichert die Memoryconfiguration in eine Datei.
        /// </summary>
        /// <param name="FileName">Dateiname</param>
        public void SaveMemoryConfig(String FileName)
        {
            // Serializing by the runtime type writes StdLineSize and the lines, and
            // LoadMemoryConfig rebuilds the private width from StdLineSize.
            XmlSerializer SerializerObj = new XmlSerializer(this.GetType());

            TextWriter WriteFileStream = new StreamWriter(FileName);
            SerializerObj.Serialize(WriteFileStream, this);
            WriteFileStream.Close();
        }

        /// <summary>
        /// Setzt eine Memoryline auf ein Value
        /// </summary>
        /// <param name="Address">Address der Line</param>
        /// <param name="LineContent">Inhalt der Line</param>
        public void SetMemoryLine(UInt32 Address, UInt32 LineContent)
        {
            // Lines are matched by their Address field, not by list position; with duplicate
            // addresses the first one in the list is used, and a missing address throws.
            MemoryLine FoundLine = mMemoryContent.Find(l => l.Address == Address);
            if (FoundLine == null)
            {
                throw new LoggedException("Could not find MemoryLine with that address");
            }
            FoundLine.SetLine(LineContent);
        }

        /// <summary>
        /// Uses the same lookup as SetMemoryLine; the found line packs its blocks into one value.
        /// </summary>
        public UInt32 GetMemoryLine(UInt32 Address)
        {
            MemoryLine FoundLine = mMemoryContent.Find(l => l.Address == Address);
            if (FoundLine == null)
            {
                throw new LoggedException("Could not find MemoryLine with that address");
            }
            return FoundLine.GetLine();
        }

        /// <summary>
        /// Finds memory block
        /// </summary>
        /// <param name="Name">Name of the block</param>
        /// <returns>Memory block if not find, return null</returns>
        public MemoryBlock FindBlock(string Name)
        {
            MemoryBlock FoundBlock;
            // Lines are searched in list order and blocks in order within each line, so a name
            // used twice resolves to its first occurrence.
            foreach (MemoryLine line in mMemoryContent)
            {
                FoundBlock = line.MemLine.Find(block => block.Name == Name);
                if (FoundBlock != null)
                {
                    return FoundBlock;
                }
            }
            return null;
        }


        /// <summary>
        /// Returns 0 both when the block is missing and when it holds 0, so callers must test found
        /// to tell the two cases apart.
        /// </summary>
        public int ReadValue(string Name, ref bool found)
        {
            MemoryBlock MemblockToRead = this.FindBlock(Name);
            if (MemblockToRead == null)
            {
                found = false;
                return 0;
            }
            else
            {
                found = true;
                return MemblockToRead.Value;
            }
        }




        /// <summary>
        /// Row i is the list index, and column 0 holds the most significant of LineBitSize bits,
        /// because the loop fills columns from the right while shifting out the lowest bit; with
        /// LineBitSize 4, a line value of 6 gives false, true, true, false.
        /// </summary>
        public bool[,] ToBoolArray()
        {
            int MemLineCount = MemoryContent.Count;
            int LineBitSize = (int)this.LineBitSize;

            bool[,] BoolMemArray = new bool[MemLineCount, LineBitSize];

            for (int i = 0; i < MemLineCount; i++)
            {
                uint CurrentLine = this.GetMemoryLine(MemoryContent[i].Address);
                for (int j = LineBitSize - 1; j >= 0; j--)
                {
                    if ((CurrentLine % 2) == 0)
                    {
                        BoolMemArray[i, j] = false;
                    }
                    else
                    {
                        BoolMemArray[i, j] = true;
                    }
                    CurrentLine = CurrentLine >> 1;
                }
            }

            return BoolMemArray;
        }




        /// <summary>
        /// Writes a value of the memomry block.
        /// </summary>
        /// <param name="Name">Name of the block</param>
        /// <param name="Value">Value to write</param>
        /// <returns>True if success</returns>
        public bool WriteValue(string Name, UInt32 Value)
        {
            MemoryBlock MemblockToWrite = this.FindBlock(Name);
            if (MemblockToWrite == null)
            {
                return false;
            }
            else
            {
                // The value is cast to int and stored unmasked; it is trimmed to the block's
                // Length only when GetLine packs the line.
                MemblockToWrite.Value = (int)Value;
                return true;
            }
        }


        /// <summary>
        /// Requires the exact type Memory and compares the lines pairwise in list order by address
        /// and blocks; LineBitSize and StdLineSize are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() != typeof(Memory))
            {
                return false;
            }
            else
            {
                Memory InputMem = (Memory)obj;
                if (InputMem.mMemoryContent.Count != this.mMemoryContent.Count)
                {
                    return false;
                }
                for (int i = 0; i < InputMem.mMemoryContent.Count; i++)
                {
                    if (!MemoryContent[i].Equals(InputMem.MemoryContent[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Sums the line hashes, so line order does not change the result, and the sum wraps on
        /// overflow in the default unchecked context; equal memories have equal lines and therefore
        /// equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int returnVal = 0;
            if (this.MemoryContent == null)
            {
                return returnVal;
            }
            foreach (MemoryLine line in this.MemoryContent)
            {
                returnVal = returnVal + line.GetHashCode();
            }
            return returnVal;
        }

    }
}
