using System;

namespace SupplierModels
{
    /// <summary>A supplier, as ContactData.ContactRepository reads and writes it.</summary>
    internal class Supplier
    {
        public int ID { get; set; }

        public string 名称 { get; set; }

        public string 联系人 { get; set; }

        public string 电话 { get; set; }

        public string 地址 { get; set; }

        public string 备注 { get; set; }
    }
}
