/*
 * Holds one sale line as plain data: date, order number, product details, prices, discount,
 * quantity, amount, cost, profit and a remark. Each value sits in a private field and is read or
 * written through a matching public property, with no validation or calculation. Constructing an
 * instance also runs a static startup routine through InitializeRuntime.
 */
using System;
namespace Sales.Orders
{
internal partial class SaleRecord
{
    /// <summary>
    /// Until a property sets them, the string fields are null, the float and int fields are 0, and
    /// date is DateTime.MinValue.
    /// </summary>
    DateTime date;
    String orderNumber;
    float originalPrice;
    float discount;
    /// <summary>
    /// salePrice, amount and profit are stored exactly as assigned. Nothing here derives them from
    /// originalPrice, discount, quantity or cost, so setting quantity to 3 leaves amount unchanged.
    /// </summary>
    float salePrice;
    float amount;
    float cost;
    float profit;
    int quantity;
    String productCode;
    String name;
    String specification;
    String color;
    String unit;
    String remark;
    /// <summary>
    /// Each property getter returns its field and each setter overwrites it. Null, zero and
    /// negative values are accepted as given.
    /// </summary>
    public string 备注
    {

        get
        {
            return remark;
        }
        set
        {
            remark = value;
        }
    }
    public float 成本
    {

        get
        {
            return cost;
        }
        set
        {
            cost = value;
        }
    }
    public string 单号
    {

        get
        {
            return orderNumber;
        }
        set
        {
            orderNumber = value;
        }
    }
    public string 单位
    {

        get
        {
            return unit;
        }
        set
        {
            unit = value;
        }
    }
    public string 规格型号
    {

        get
        {
            return specification;
        }
        set
        {
            specification = value;
        }
    }
    public float 金额
    {

        get
        {
            return amount;
        }
        set
        {
            amount = value;
        }
    }
    public float 利润
    {

        get
        {
            return profit;
        }
        set
        {
            profit = value;
        }
    }
    public string 名称
    {

        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }
    public DateTime 日期
    {

        get
        {
            return date;
        }
        set
        {
            date = value;
        }
    }
    public string 商品编码
    {

        get
        {
            return productCode;
        }
        set
        {
            productCode = value;
        }
    }
    public float 售价
    {

        get
        {
            return salePrice;
        }
        set
        {
            salePrice = value;
        }
    }
    public int 数量
    {

        get
        {
            return quantity;
        }
        set
        {
            quantity = value;
        }
    }
    public string 颜色
    {

        get
        {
            return color;
        }
        set
        {
            color = value;
        }
    }
    public float 原价
    {

        get
        {
            return originalPrice;
        }
        set
        {
            originalPrice = value;
        }
    }
    public float 折扣
    {

        get
        {
            return discount;
        }
        set
        {
            discount = value;
        }
    }
    public SaleRecord()
    {
        // The startup routine runs on every construction.
        InitializeRuntime();
    }
    /// <summary>
    /// Both helpers return a fixed value and touch no state.
    /// </summary>
    internal static bool ReturnTrue() { return true; }
    internal static bool ReturnFalse() { return false; }
    /// <summary>
    /// Being static, it needs no instance. It runs again for every new SaleRecord, and its only
    /// step is the call below.
    /// </summary>
    internal static void InitializeRuntime()
    {
        Startup2.StartupHelper.t5eYH85z25HFt();
    }
}
}
