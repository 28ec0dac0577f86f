/*
 * Holds one ledger record as settable auto-properties: an int ID, float amounts, strings and a
 * date, with no behaviour.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using App.Inventory;
using App.Ledger;
using System.Runtime.CompilerServices;

namespace App.Ledger
{
    [Serializable]
    class LedgerEntry
    {
        public int ID { get; set; }

        public string 备注 { get; set; }

        public float 操作金额 { get; set; }

        public float 进账金额 { get; set; }

        public string 类型 { get; set; }

        public DateTime 日期 { get; set; }

        /// <summary>
        /// 剩余金额 is stored as given; nothing here derives it from the other amounts.
        /// </summary>
        public float 剩余金额 { get; set; }

        public float 预留金额 { get; set; }
    }
}
