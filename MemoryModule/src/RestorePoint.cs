using System;


namespace MemoryModule
{
    /// <summary>
    /// Konfiguration des Register Files, bestehed aus einer Memoryklasse und einer Beschreibung
    /// </summary>
    public class RestorePoint
    {
        /// <summary>
        /// Speicherkonfiguration
        /// </summary>
        public Memory Mem;
        /// <summary>
        /// Beschreibung der Memoryklasse
        /// </summary>
        public string Description;

        public RestorePoint()
        {
            // XmlSerializer needs this constructor; it starts with an empty memory of 16-bit
            // lines.
            this.Mem = new Memory();
            this.Description = "";
        }
        public RestorePoint(Memory mem, string description)
        {
            // The memory is not copied, so it stays shared with the caller.
            Mem = mem;
            Description = description;
        }
        /// <summary>
        /// Kopiert wie der Name schon sagt
        /// </summary>
        /// <param name="restPoint">zu kopierende Restorepoint</param>
        public RestorePoint(RestorePoint restPoint)
        {
            // Makes a deep copy through the Memory copy constructor; restPoint must not be null.
            this.Mem = new Memory(restPoint.Mem);
            this.Description = restPoint.Description;
        }
        /// <summary>
        /// Wird für die Combobox in der GUI verwendet, damit statt typename die Description angezeigt
        /// wird.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shown as the entry's text in the combobox, so an empty description gives a blank
            // entry.
            return Description;
        }
    }
}
