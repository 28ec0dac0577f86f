/*
 * Holds a partner record with an ID, two strings and a checked flag, marked serializable so all
 * its fields travel together.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using App.Inventory;
using App.Ledger;
using System.Runtime.CompilerServices;
using App.Partners;

namespace App.Partners
{
    [Serializable]
    class Partner
    {
        /// <summary>
        /// Defaults to false; exposed only through the method pair below, not as a property.
        /// </summary>
        private bool isChecked;

        public bool GetChecked()
        {
            return isChecked;
        }

        public void SetChecked(bool value)
        {
            isChecked = value;
        }

        public int ID { get; set; }

        public string 编号 { get; set; }

        public string 名称 { get; set; }
    }
}
