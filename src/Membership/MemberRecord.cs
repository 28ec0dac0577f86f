/*
 * Holds one membership card record as Serializable fields: an integer id, card number, name,
 * level, phone, birthday, remark, points, amount spent, and two dates. Each property reads or
 * writes its private field directly, with no validation or cross-field rules.
 */
using System;

namespace Membership
{
    [Serializable]
    class MemberRecord
    {
        /// <summary>
        /// Both DateTime fields stay at DateTime.MinValue until set, because DateTime is a value
        /// type.
        /// </summary>
        DateTime cardIssueDate;
        DateTime lastPurchaseDate;
        /// <summary>
        /// Stored as float, so amounts such as 0.1 are held only approximately.
        /// </summary>
        float amountSpent;
        int memberId;
        int points;
        String cardNumber;
        String name;
        String level;
        String phone;
        /// <summary>
        /// Kept as a String, so no date format is enforced or parsed.
        /// </summary>
        String birthday;
        String remark;

        public int MemberId
        {
            get { return this.memberId; }
            set { this.memberId = value; }
        }
        public DateTime 办卡日期
        {
            get { return this.cardIssueDate; }
            set { this.cardIssueDate = value; }
        }
        public String 备注
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
        public String 等级
        {
            get { return this.level; }
            set { this.level = value; }
        }
        public String 电话
        {
            get { return this.phone; }
            set { this.phone = value; }
        }
        public int 积分
        {
            get { return this.points; }
            set { this.points = value; }
        }
        public String 卡号
        {
            get { return this.cardNumber; }
            set { this.cardNumber = value; }
        }
        public String 生日
        {
            get { return this.birthday; }
            set { this.birthday = value; }
        }
        public float 消费金额
        {
            get { return this.amountSpent; }
            set { this.amountSpent = value; }
        }
        public String 姓名
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public DateTime 最后消费日期
        {
            get { return this.lastPurchaseDate; }
            set { this.lastPurchaseDate = value; }
        }
    }
}
