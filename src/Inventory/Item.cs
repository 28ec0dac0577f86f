using System;

namespace Inventory
{
    /// <summary>A product brand, as Inventory.Data.ProductRepository reads and writes it.</summary>
    internal class Item
    {
        public int ID { get; set; }

        public string 名称 { get; set; }
    }
}
