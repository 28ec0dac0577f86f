namespace Stocktake
{
    /// <summary>The status of a stocktake line by the sign of its difference (实盘 − 库存): above zero, zero, below zero.</summary>
    internal enum StocktakeResult
    {
        盘盈,
        盘平,
        盘亏
    }
}
