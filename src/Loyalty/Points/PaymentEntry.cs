using System;

namespace Loyalty.Points
{
    /// <summary>One change of a member's points, as Loyalty.Points.PointsRepository reads and writes it.</summary>
    internal class PaymentEntry
    {
        public int ID { get; set; }

        public string 卡号 { get; set; }

        public string 姓名 { get; set; }

        public int 原积分 { get; set; }

        public int 变动积分 { get; set; }

        public DateTime 日期 { get; set; }

        public string 操作员 { get; set; }

        public string 备注 { get; set; }
    }
}
