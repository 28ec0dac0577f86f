namespace QueryModes
{
    /// <summary>What a product window is opened for: the values that its openers set on CatalogEntry.类型.</summary>
    internal enum ItemKind
    {
        Add,
        Product,
        All,
        Pick,
        Goods,
        单选查询
    }
}
