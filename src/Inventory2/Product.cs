/*
 * Holds one product record in plain fields: identity, codes, descriptive text, quantity and
 * several prices. Each property and the tag method pair reads or writes one backing field
 * directly, with no validation or conversion. Null strings, zero and negative numbers are
 * therefore stored exactly as given. Nothing is derived: the price, discount, amount and cost
 * fields never update one another.
 */
using System;

namespace Inventory2
{
    /// <summary>
    /// Because the class is marked Serializable, runtime serialization captures every private
    /// field, including tag, which has no property.
    /// </summary>
    [Serializable]
    internal class Product
    {
        private float originalPrice;
        private float discount;
        private float salePrice;
        private float amount;
        private float purchasePrice;
        private float cost;
        private int id;
        private int quantity;
        private string orderNumber;
        private string productCode;
        private string name;
        private string specification;
        private string color;
        private string remark;
        private string category;
        private string brand;
        private string tag;
        private string unit;

        /// <summary>
        /// Tag is reached only through this method pair rather than a property, so code that
        /// enumerates or binds to properties will not see it.
        /// </summary>
        public string GetTag()
        {
            return tag;
        }

        public void SetTag(string e)
        {
            tag = e;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string 备注
        {
            get { return remark; }
            set { remark = value; }
        }

        public float 成本
        {
            get { return cost; }
            set { cost = value; }
        }

        public string 单号
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        public string 单位
        {
            get { return unit; }
            set { unit = value; }
        }

        public string 规格型号
        {
            get { return specification; }
            set { specification = value; }
        }

        public float 金额
        {
            get { return amount; }
            set { amount = value; }
        }

        public float 进货价
        {
            get { return purchasePrice; }
            set { purchasePrice = value; }
        }

        public string 类别
        {
            get { return category; }
            set { category = value; }
        }

        public string 名称
        {
            get { return name; }
            set { name = value; }
        }

        public string 品牌
        {
            get { return brand; }
            set { brand = value; }
        }

        public string 商品编码
        {
            get { return productCode; }
            set { productCode = value; }
        }

        public float 售价
        {
            get { return salePrice; }
            set { salePrice = value; }
        }

        /// <summary>
        /// Quantity is an int while the prices are float, so any arithmetic combining them is left
        /// to the caller.
        /// </summary>
        public int 数量
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public string 颜色
        {
            get { return color; }
            set { color = value; }
        }

        public float 原价
        {
            get { return originalPrice; }
            set { originalPrice = value; }
        }

        /// <summary>
        /// Setting the discount does not change 售价 or 金额, so callers must keep those values
        /// consistent themselves.
        /// </summary>
        public float 折扣
        {
            get { return discount; }
            set { discount = value; }
        }
    }
}
