/*
 * Holds one product record as mutable auto-properties with no logic or validation, so callers set
 * each value independently.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using App.Inventory;

namespace App.Inventory
{
    class Product
    {
        public string 编码 { get; set; }

        public string 单号 { get; set; }

        public string 单位 { get; set; }

        public string 规格型号 { get; set; }

        /// <summary>
        /// Amounts are single-precision float, about seven significant digits; 金额 is not computed
        /// here from 数量 or either price.
        /// </summary>
        public float 金额 { get; set; }

        public float 进货价 { get; set; }

        public float 零售价 { get; set; }

        public string 名称 { get; set; }

        public DateTime 日期 { get; set; }

        public int 数量 { get; set; }

        public string 颜色 { get; set; }
    }
}
