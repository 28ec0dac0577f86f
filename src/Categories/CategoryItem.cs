/*
 * Holds one category entry as three plain properties, an integer 序号, an integer 父编号 and a string
 * 类别名, each backed by its own private field and accepting any value without checks.
 */
namespace Categories
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    internal partial class CategoryItem
    {
        private int sequenceNumber;
        /// <summary>
        /// Starts at 0, so an entry whose 父编号 was never set reads 0.
        /// </summary>
        private int parentId;
        private string categoryName;

        public int 父编号
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.parentId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.parentId = value;
            }
        }

        public string 类别名
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.categoryName;
            }
            // Null or empty names are stored as given.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.categoryName = value;
            }
        }

        public int 序号
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sequenceNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sequenceNumber = value;
            }
        }

        /// <summary>
        /// Sets nothing, so 序号 and 父编号 start at 0 and 类别名 at null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CategoryItem()
        {
        }
    }
}
