/*
 * Serializable holder for a single QueryModes.ItemKind value, read and written unchecked through
 * 类型.
 */
using System;

namespace Catalog
{
    [Serializable]
    internal class CatalogEntry
    {
        private QueryModes.ItemKind kind;

        public QueryModes.ItemKind 类型
        {
            get { return kind; }
            set { kind = value; }
        }
    }
}
