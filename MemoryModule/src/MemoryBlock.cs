using System;

namespace MemoryModule
{
    /// <summary>
    /// Ein Block der Memoryline mit einem Namen.
    /// </summary>
    public class MemoryBlock
    {
        /// <summary>
        /// Name des Blocks
        /// </summary>
        public string Name;
        /// <summary>
        /// Lenge des Blocks in bit
        /// </summary>
        public uint Length;
        /// <summary>
        /// Der wert des blocks
        /// </summary>
        public int Value;
        /// <summary>
        /// Vorzeichenbehaftet
        /// </summary>
        public bool Signed;
        /// <summary>
        /// Type of the memory block stored
        /// </summary>
        public enum eBlockType : int
        {
            Normal = 0,
            Locked = 1,
            Parity = 2
        }
        /// <summary>
        /// Type of the memory block stored
        /// </summary>
        public eBlockType BlockType;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public MemoryBlock() { }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Name des Blocks</param>
        /// <param name="length">Laenge des Blocks in bit</param>
        public MemoryBlock(string name, uint length)
        {
            this.Name = name;
            this.Length = length;
        }

        /// <summary>
        /// copyconstructor
        /// </summary>
        /// <param name="toCpy">blocks to copy</param>
        public MemoryBlock(MemoryBlock toCpy)
        {
            this.Name = toCpy.Name;
            this.Value = toCpy.Value;
            this.Length = toCpy.Length;
            this.BlockType = toCpy.BlockType;
            this.Signed = toCpy.Signed;
        }

        public override bool Equals(Object obj)
        {
            if (obj.GetType() != typeof(MemoryBlock))
            {
                return false;
            }
            // Signed and BlockType are not compared, so blocks differing only in those count as
            // equal.
            if (((MemoryBlock)obj).Name == this.Name)
                if (((MemoryBlock)obj).Value == this.Value)
                    if (((MemoryBlock)obj).Length == this.Length)
                    {
                        return true;
                    }
            return false;
        }

        public override int GetHashCode()
        {
            // Uses the same three fields as Equals to keep equal blocks at equal hashes. Name must
            // not be null here.
            return (this.Name.GetHashCode() ^ this.Value.GetHashCode() ^ this.Length.GetHashCode());
        }
    }
}
