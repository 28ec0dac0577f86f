/*
 * Groups several database writes on stock, receipt, sale, ledger and member records so that each
 * group succeeds or fails as one unit. Every method opens its own SqlCe connection from a new
 * SqlCeDatabaseManager's connection string and begins one transaction on it. It then passes that
 * transaction to each repository call in order. An exception inside the try is logged, the
 * transaction is rolled back, and the method returns false; true is returned only after Commit.
 * The class holds no fields, so calls share no state beyond the database itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.SqlServerCe;

namespace Importing {
    internal class StoreTransactions {
	/// <summary>
	/// NoInlining keeps the JIT from inlining the method, so it keeps its own stack frame; every
	/// method below carries the same attribute.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SavePurchaseOrder(ImportSheets.InventoryChangeRepository 退货单物品对象, ImportConfig.ProductRepository 物品对象, ProductData.StockTakeRepository 客户欠对象, Values.FieldEntry 退货单, Inventory6.Product 商品, Models7.ProductDraft 客户欠变动) {
            // o is the result flag; it becomes true only after Commit has returned, so any
            // exception before or during Commit leaves it false.
            bool o = false;
            // The connection constructor and Open run outside the try, so a failure there
            // propagates to the caller instead of returning false.
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // All three writes share 事务对象, so if the product update or the 客户欠变动
                        // update throws, the change saved here is rolled back with them.
                        退货单物品对象.SaveChangeInTransaction(退货单, 事务对象);
                        //更改物品情况
                        物品对象.UpdateProductInTransaction(商品.ID, 商品, 事务对象);
                        客户欠对象.UpdateStockItemInTransaction(客户欠变动.ID, 客户欠变动, 事务对象);

                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        // The exception is logged before the rollback and is not rethrown; callers
                        // learn of the failure only through the false return.
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveSalesPayment(Data.MemberRepository 会员对象, Loyalty.Points.PointsRepository 积分对象, Membership.MemberRecord 会员, Loyalty.Points.PaymentEntry 积分记录) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // The member update is written before the point record, and a failure in
                        // either rolls back both.
                        会员对象.UpdateMemberInTransaction(会员.MemberId, 会员, 事务对象);
                        积分对象.SavePointRecordInTransaction(积分记录, 事务对象);

                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveOrderWithInventory(ImportSheets.InventoryChangeRepository 退货单物品对象, ImportConfig.ProductRepository 物品对象, Values.FieldEntry 退货单对象, Inventory6.Product 物品) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // The change record and the product update commit together or not at all;
                        // this is SavePurchaseOrder without the third update.
                        退货单物品对象.SaveChangeInTransaction(退货单对象, 事务对象);
                        //更改物品情况
                        物品对象.UpdateProductInTransaction(物品.ID, 物品, 事务对象);

                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DeleteOrderWithInventory(ImportSheets.InventoryChangeRepository 退货单物品对象, ImportConfig.ProductRepository 物品对象, int 物品ID, Inventory6.Product 物品) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // 物品ID goes to the delete while the product update uses 物品.ID; the caller
                        // supplies both as separate arguments.
                        退货单物品对象.DeleteChangeInTransaction(物品ID, 事务对象);
                        //更改物品情况
                        物品对象.UpdateProductInTransaction(物品.ID, 物品, 事务对象);

                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ReceivePurchaseStock(Purchasing.Receipts.ReceiptRepository 进货退货单状态更改对象, DocumentModel.PurchaseRecord 进货退货单对象, SearchEngines.ProductRepository 进货退货单物品对象, List<ProductModels.ProductItem> 进货单物品集) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // A stored receipt of this number and its lines are deleted first, then
                        // the receipt header is written, then each line and its product update,
                        // all in one transaction.
                        进货退货单状态更改对象.DeleteReceiptInTransaction(进货退货单对象.单号, 事务对象);
                        进货退货单物品对象.DeleteProductInTransaction(进货退货单对象.单号, 事务对象);
                        进货退货单状态更改对象.SaveReceiptInTransaction(进货退货单对象, 事务对象);
                        // 库存对象 is a fresh repository used both for the lookup by code and for the
                        // update; the lookup is called without 事务对象.
                        ImportConfig.ProductRepository 库存对象 = new ImportConfig.ProductRepository();
                        Inventory6.Product 物品对象;
                        float 平均进货价;
                        int 新数量;
                        // An empty 进货单物品集 still commits the deletes and the rewritten header,
                        // leaving the receipt with no lines.
                        foreach (ProductModels.ProductItem item in 进货单物品集) {
                            进货退货单物品对象.SaveProductInTransaction(item, 事务对象);
                            //更改物品情况
                            物品对象 = 库存对象.GetProductByCode(item.编码);
                            // A line whose 编码 finds no product is still saved as a receipt line
                            // above but changes no stock.
                            if (物品对象 != null) {
                                平均进货价 = 0f;
                                // Weighted average cost: with 10 in stock at 5.00 and a line of 5
                                // at 8.00, 新数量 is 15 and 平均进货价 is (50 + 40) / 15 = 6.00.
                                新数量 = 物品对象.数量 + item.数量;
                                // The divisor equals 新数量, so this check avoids dividing by zero;
                                // when stock plus the line sums to zero, the stored cost becomes
                                // 0.
                                if (新数量 != 0) {
                                    平均进货价 = (物品对象.进货价 * 物品对象.数量 + item.进货价 * item.数量) / (物品对象.数量 + item.数量);
                                }
                                // The cost is rounded to two decimals through double, so 6.6666665
                                // becomes 6.67 before it is stored back as float. Math.Round's
                                // default rule sends exact halves to the even digit.
                                物品对象.进货价 = Convert.ToSingle(Math.Round(Convert.ToDouble(平均进货价), 2));
                                物品对象.数量 = 新数量;
                                库存对象.UpdateProductInTransaction(物品对象.ID, 物品对象, 事务对象);
                            }
                        }
                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SavePurchaseRecord(Purchasing.Receipts.ReceiptRepository 进货退货单状态更改对象, DocumentModel.PurchaseRecord 进货退货单对象, SearchEngines.ProductRepository 进货退货单物品对象) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // Only the deletes run here: the stored receipt with this 单号 and its lines
                        // are removed together, and nothing is written back.
                        进货退货单状态更改对象.DeleteReceiptInTransaction(进货退货单对象.单号, 事务对象);
                        进货退货单物品对象.DeleteProductInTransaction(进货退货单对象.单号, 事务对象);
                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CompleteSale(SaleModels.SaleRecord 出货退货单状态更改对象, List<Inventory2.Product> 销售单物品集, Membership.MemberRecord 欠账, float 退货金额) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        // 添加
                        Accounting.AccountBalance 进帐单 = new Accounting.AccountBalance();
                        LedgerData.LedgerRepository 进帐业务 = new LedgerData.LedgerRepository();
                        // The balance is read without 事务对象 and written in it, so a later
                        // rollback undoes the change too; the amount added is 退货金额.
                        进帐单 = 进帐业务.LoadRecord();
                        // When a balance record exists, its 进帐金额 grows by 退货金额, so 100.5 plus 20
                        // becomes 120.5. Otherwise a new record is inserted that starts at 退货金额.
                        if (进帐单 != null) {
                            进帐单.进帐金额 += 退货金额;
                            进帐业务.UpdateRecord(进帐单.ID, 进帐单, 事务对象);
                        }
                        else {
                            Accounting.AccountBalance 进帐单3 = new Accounting.AccountBalance();
                            进帐单3.进帐金额 = 退货金额;
                            进帐业务.InsertRecord(进帐单3, 事务对象);
                        }
                        Retail.Sales.SalesRecordRepository 销售单状态更改对象 = new Retail.Sales.SalesRecordRepository();
                        // The sale record is inserted after the balance change and before its
                        // lines, all under the same transaction.
                        销售单状态更改对象.InsertRecord(出货退货单状态更改对象, 事务对象);
                        Inventory3.ProductRepository 销售单物品对象 = new Inventory3.ProductRepository();
                        ImportConfig.ProductRepository 库存对象 = new ImportConfig.ProductRepository();
                        foreach (Inventory2.Product 销售单物品 in 销售单物品集) {
                            // Each line is saved, and then the product with the same 商品编码 loses
                            // that line's 数量; 12 in stock less 3 sold leaves 9. The result is
                            // stored as computed, with no lower bound checked.
                            销售单物品对象.SaveProduct(销售单物品, 事务对象);
                            Inventory6.Product 商品 = new Inventory6.Product();
                            商品 = 库存对象.GetProductByCode(销售单物品.商品编码);
                            商品.数量 = 商品.数量 - 销售单物品.数量;
                            库存对象.UpdateProductInTransaction(商品.ID, 商品, 事务对象);
                        }

                        // 欠账 is optional: null skips the member update, and the sale still
                        // commits.
                        if (欠账 != null) {
                            Data.MemberRepository 客户欠对象 = new Data.MemberRepository();
                            客户欠对象.UpdateMemberInTransaction(欠账.MemberId, 欠账, 事务对象);
                        }

                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveSaleWithItems(SaleModels.SaleRecord 出货退货单状态更改对象, List<Inventory2.Product> 销售单物品集) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        Retail.Sales.SalesRecordRepository 销售单状态更改对象 = new Retail.Sales.SalesRecordRepository();
                        // Only the sale record and its lines are written; unlike CompleteSale,
                        // this touches neither product stock nor the balance.
                        销售单状态更改对象.InsertRecord(出货退货单状态更改对象, 事务对象);
                        Inventory3.ProductRepository 销售单物品对象 = new Inventory3.ProductRepository();
                        // An empty 销售单物品集 still commits the sale record on its own.
                        foreach (Inventory2.Product 销售单物品 in 销售单物品集) {
                            销售单物品对象.SaveProduct(销售单物品, 事务对象);
                        }

                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DeleteSalesOrder(string 单号) {
            bool o = false;
            using (SqlCeConnection p = new SqlCeConnection(new Data.Connections.SqlCeDatabaseManager().GetConnectionString())) {
                p.Open();
                using (SqlCeTransaction 事务对象 = p.BeginTransaction()) {
                    try {
                        Retail.Sales.SalesRecordRepository 销售单状态更改对象 = new Retail.Sales.SalesRecordRepository();
                        // The sale record and every line stored under 单号 are deleted in one
                        // transaction; product stock is not changed here.
                        销售单状态更改对象.DeleteRecord(单号, 事务对象);
                        //销售单物品全部删除
                        Inventory3.ProductRepository 销售单物品全部删除对象 = new Inventory3.ProductRepository();
                        销售单物品全部删除对象.DeleteProduct(单号, 事务对象);
                        // 完成事务
                        事务对象.Commit();
                        o = true;
                    }
                    catch (System.Exception e) {
                        Logging.ErrorLogger.Log(e);
                        // 发生异常，回滚事务
                        事务对象.Rollback();
                    }
                }
            }
            return o;
        }
    }
}
