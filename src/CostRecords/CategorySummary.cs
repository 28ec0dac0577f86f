/*
 * Holds one category's running figures, a cost total, a quantity and a name, each kept in a
 * private field and exposed through a property whose getter and setter are marked NoInlining.
 */
using System.Runtime.CompilerServices;

namespace CostRecords
{
    class CategorySummary
    {
        /// <summary>
        /// A float keeps about seven significant digits, so a total such as 123456.78 is stored
        /// only approximately.
        /// </summary>
        private float costTotal;
        private int quantity;
        private string categoryName;
        public float 成本合计
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.costTotal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.costTotal = value; }
        }
        public string 类型名
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.categoryName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.categoryName = value;}
        }
        public int 数量
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.quantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.quantity = value;}
        }
    }
}
