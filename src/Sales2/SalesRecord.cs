/*
 * Holds one sales line as a mutable record. Private fields store the values, and each public
 * property reads or writes exactly one of them with no checks or conversion. No member computes
 * anything, so price, discount, amount and quantity stay whatever callers last assigned.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
namespace Sales2
{
    /// <summary>
    /// A new instance starts with null strings, zero numbers and DateTime.MinValue for the date
    /// until callers set the properties.
    /// </summary>
    class SalesRecord
    {
        /// <summary>
        /// Backing store for 日期. It is returned unchanged, so any time-of-day part or Kind set by
        /// the caller is kept.
        /// </summary>
        DateTime date;
        /// <summary>
        /// The four money values are single-precision floats, so amounts such as 0.1 are stored
        /// inexactly and sums over many records can drift by small fractions.
        /// </summary>
        float originalPrice;
        float discount;
        float salePrice;
        float amount;
        string productName;
        int quantity;
        string orderNumber;
        string salesperson;
        string productCode;
        string specification;
        string color;
        string unit;
        string remarks;
        public string 备注 {
           // NoInlining keeps each accessor a real method call at run time instead of letting the
           // JIT copy its body into callers. Every accessor in the class carries it.
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return remarks; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { remarks = value; }
        }
        public string 单号 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return orderNumber; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { orderNumber = value; }
        }
        public string 单位 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return unit; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { unit = value; }
        }
        public string 规格型号 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return specification; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { specification = value; }
        }
        /// <summary>
        /// Not derived from 售价 and 数量. With 售价 10 and 数量 3, 金额 still reads 0 unless it is assigned.
        /// </summary>
        public float 金额 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return amount; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { amount = value; }
        }
        public string 名称 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return productName; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { productName = value; }
        }
        public DateTime 日期 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return date; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { date = value; }
        }
        public string 商品编码 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return productCode; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { productCode = value; }
        }
        public float 售价 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return salePrice; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { salePrice = value; }
        }
        /// <summary>
        /// Accepts any int, including zero or negative values.
        /// </summary>
        public int 数量 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return quantity; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { quantity = value; }
        }
        public string 颜色 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return color; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { color = value; }
        }
        public string 营业员 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return salesperson; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { salesperson = value; }
        }
        public float 原价 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return originalPrice; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { originalPrice = value; }
        }
        /// <summary>
        /// Stored as given. Nothing here applies it to 原价 or checks its range.
        /// </summary>
        public float 折扣 {
           [MethodImpl(MethodImplOptions.NoInlining)]
           get { return discount; }
           [MethodImpl(MethodImplOptions.NoInlining)]
           set { discount = value; }
        }
    }
}
