/*
 * Serializable discount record whose public properties read and write private fields directly,
 * with no checks on the values.
 */
using System;

namespace Discounts
{
    /// <summary>
    /// Serialization by this attribute stores the private fields, not the properties.
    /// </summary>
    [Serializable]
    class DiscountRecord
    {

        private float amountSpent;

        private float discountRate;

        private int id;

        public int ID { get => id; set => id = value; }

        private string name;

        private string remark;

        public string 备注 { get => remark; set => remark = value; }

        public string 名称 { get => name; set => name = value; }

        public float 享受折扣 { get => discountRate; set => discountRate = value; }

        public float 消费金额 { get => amountSpent; set => amountSpent = value; }
    }
}
