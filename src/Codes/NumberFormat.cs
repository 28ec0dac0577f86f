namespace Codes
{
    /// <summary>
    /// The kind of bill whose next number SqlCeDatabaseManager.BuildBackupName gives. The sale screen asks
    /// for it as Sale or Read, the purchase screen as Default.
    /// </summary>
    public enum NumberFormat
    {
        销售单,
        采购单,
        Sale = 销售单,
        Read = 销售单,
        Default = 采购单
    }
}
