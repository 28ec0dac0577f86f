/*
 * Holds one sale's data as a mutable set of values: prices, payment split, quantity, member and
 * clerk details, a hold flag and a date. Each value sits behind a plain get/set property with no
 * validation or derived logic, so callers such as the checkout form's accessors read and write the
 * values directly.
 */
using System;

namespace SaleModels
{
    /// <summary>
    /// Because the class is marked serializable, runtime serializers capture its private fields, so
    /// renaming or retyping a field changes the stored shape of a record.
    /// </summary>
    [Serializable]
    internal class SaleRecord
    {

        /// <summary>
        /// Until they are set, fields keep their type defaults: false, 0, null for the strings and
        /// DateTime.MinValue for date. A fresh record therefore reads as not held, with every
        /// amount at zero.
        /// </summary>
        private bool isHeld;
        /// <summary>
        /// The amounts are float, and nothing in this class ties 原价, 售价, 折扣额, 实收款 or 找零 to each
        /// other, so any consistency between them depends on the code that assigns them.
        /// </summary>
        private float originalPrice;
        private float salePrice;
        private float discountAmount;
        private float cash;
        private float card;
        private float cost;
        private float amountReceived;
        private float change;
        private DateTime date;
        private int id;
        private int quantity;
        private int memberPoints;
        private int pointsEarned;
        private string orderNumber;
        private string clerk;
        private string memberCardNumber;
        private string paymentMethod;
        private string clerkNumber;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The two points values are kept apart: 本次积分 wraps pointsEarned and 会员积分 wraps
        /// memberPoints, and setting one leaves the other untouched.
        /// </summary>
        public  int 本次积分
        {
            get { return pointsEarned;}
            set { pointsEarned = value;}
        }
        public float 成本
        {
            get { return cost; }
            set { cost = value; }
        }

        public  string 单号
        {
            get { return orderNumber;}
            set { orderNumber = value;}
        }

        public  string 付款方式
        {
            get { return paymentMethod; }
            set { paymentMethod = value; }
        }

        public bool 挂单
        {
            get { return isHeld; }
            set { isHeld = value; }
        }

        public int 会员积分
        {
            get { return memberPoints; }
            set { memberPoints = value; }
        }


        public string 会员卡号
        {
            get { return memberCardNumber;}
            set { memberCardNumber = value;}
        }


        public DateTime 日期
        {
            get { return date; }
            set { date = value; }
        }

        public float 实收款
        {
            get { return amountReceived; }
            set { amountReceived = value; }
        }

        public float 售价
        {
            get {return salePrice; }
            set { salePrice = value; }
        }

        public int 数量
        {
            get { return quantity;}
            set { quantity = value;}
        }

        public float 刷卡
        {
            get { return card; }
            set { card = value; }
        }

        public float  现金
        {
            get { return cash; }
            set { cash = value; }
        }


        public string 营业员
        {
            get { return clerk;}
            set { clerk = value;}
        }


        public string 营业员编号
        {
            get { return clerkNumber; }
            set { clerkNumber = value; }
        }

        public  float 原价
        {
            get { return originalPrice; }
            set { originalPrice = value; }
        }

        public  float 找零
        {
            get { return change; }
            set { change = value; }
        }

        public float  折扣额
        {
            get { return discountAmount;}
            set { discountAmount = value;}
        }
    }
}
