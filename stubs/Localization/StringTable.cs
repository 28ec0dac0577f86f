// Stand-in for the obfuscator's string table (Localization.StringTable). The program's own strings are
// hidden behind it and stay hidden: every string method returns "#" and the number it was given, never a
// text of its own, and nothing is decoded. Each bool method gives one fixed answer per number: the one that
// lets the method it guards do its work (see the call site of each number in Enabled).
using System.Collections.Generic;

namespace Localization
{
    public static class StringTable
    {
        // Numbers that answer true; every other number answers false, among them 1020 and 1024, for which
        // ProgressDialogs.ProgressForm builds its bar (InitializeComponent) and moves it (AdvanceProgress); 820, for
        // which App.Records.ControlAccessors.AddScannedProduct takes a scan (true ignores it); for TelbeVio.Frm销售结账:
        // 608 (LoadSaleSummary fills the amounts), 616 (BuildPaymentInfo reads the chosen payment mode rather than
        // putting all on card) and 628 (AnnounceTransaction announces the amount paid); 932 and 940, for which
        // MemberLevelUi.MemberLevelForm saves its column widths (ExportXml) and loads the levels (LoadLevels); and 72, 76
        // and 80, for which TelbeVio.Frm员工及供应商 picks a supplier row (OnSupplierGridCellMouseDown), picks a staff row
        // (OnPersonGridCellMouseDown) and deletes staff (DeleteSelectedRecords); and 496, 500 and 508, for which
        // App.GridView.BirthdayMemberView upgrades the selected members' levels (ConfirmLevelUpgrade,
        // UpgradeLevelsInBackground) and lists today's birthdays (FilterBirthdayMembers).
        static readonly HashSet<int> Enabled = new HashSet<int>
        {
            108,  // TelbeVio.Frm员工及供应商.SaveRecord saves the edited staff record only when true
            120,  // TelbeVio.Uc销售统计.LoadSalesReport loads the totals only when true
            124,  // TelbeVio.Uc销售统计.ParseSalesXml reads the column settings only when true
            312,  // Customers.CustomerRepository.AddCustomer writes only when true
            504,  // App.GridView.BirthdayMemberView.ExportToExcel exports the member grid only when true
            612,  // TelbeVio.Frm销售结账.ApplyPaymentMode moves the payment panel and resets its boxes only when true
            620,  // TelbeVio.Frm销售结账.PrintReport prints the receipt only when true
            624,  // TelbeVio.Frm销售结账.AnnounceCheckout announces the amount due only when true
            928,  // MemberLevelUi.MemberLevelForm.OfferLevelNames offers the level names for the selected cells only when true
            936,  // MemberLevelUi.MemberLevelForm.ValidateEntries checks and saves the batch rows only when true
            1120, // ItemData.ItemRepository.UpdateItem writes only when true
            1204, // SqlCeDatabaseManager.ArchiveOldRecords runs only when true
            1216, // TelbeVio.Uc经营利润统计.LoadColumnWidths reads the column widths only when true
        };

        public static string P04V6YILE29(int id) { return "#" + id; }
        public static string GetString(int id) { return P04V6YILE29(id); }
        public static string Get(int id) { return P04V6YILE29(id); }
        public static string Str(int id) { return P04V6YILE29(id); }

        public static bool EKBV6bsmKGk(int id) { return Enabled.Contains(id); }
        public static bool Check(int id) { return EKBV6bsmKGk(id); }
        public static bool CheckFlag(int id) { return EKBV6bsmKGk(id); }
        public static bool GetFlag(int id) { return EKBV6bsmKGk(id); }
        public static bool IsBlocked(int id) { return EKBV6bsmKGk(id); }
        public static bool IsEnabled(int id) { return EKBV6bsmKGk(id); }
        public static bool IsFlagSet(int id) { return EKBV6bsmKGk(id); }
    }
}
