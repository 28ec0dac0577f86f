/*
 * Serializable refund record with an ID and two string properties that pass straight through to
 * private fields, unchecked.
 */
using System;

namespace Refunds
{
    [Serializable]
    class RefundRecord
    {

        private int id;

        public int ID { get => id; set => id = value; }

        private string reasonName;

        private string nature;

        public string 性质 { get => nature; set => nature = value; }

        public string 原因名称 { get => reasonName; set => reasonName = value; }
    }
}
