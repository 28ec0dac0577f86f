using System;

namespace Models2
{
    /// <summary>A product unit, as Storage.SqlEntryRepository reads and writes it.</summary>
    internal class EntryRecord
    {
        public int ID { get; set; }

        public string 名称 { get; set; }
    }
}
