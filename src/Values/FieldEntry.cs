/*
 * A plain property bag for one stock movement: its members are auto-properties with no checks, 数量
 * is an int and 日期 holds a full DateTime.
 */
using System;

namespace Values
{
    /// <summary>One stock movement, as ImportSheets.InventoryChangeRepository reads and writes it.</summary>
    internal class FieldEntry
    {
        public int ID { get; set; }

        public string 变动原因 { get; set; }

        public string 商品编码 { get; set; }

        public string 名称 { get; set; }

        public int 数量 { get; set; }

        public string 性质 { get; set; }

        public DateTime 日期 { get; set; }

        public string 操作员 { get; set; }

        public string 备注 { get; set; }
    }
}
