/*
 * Drives the checkout window Frm销售结账 through private fields and methods reached by reflection,
 * with Lib.Harmony prefixes standing in for the member lookup, the sale save or the whole
 * checkout. Shown builds each window from one sale and six event handlers, and those handlers
 * count their calls in the instance fields. Static prefixes hand data back through static fields,
 * and each test removes its patches in a finally block so that they do not carry over into other
 * tests. The tests check the payment split, the refusal of short payments, the change sum and the
 * callbacks run after a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using HarmonyLib;
using SaleModels;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The checkout window (Frm销售结账), behind the sale-count limit: opened as the sale screen's SubmitSale
    /// opens it, with its six events subscribed.</summary>
    public class CheckoutTests
    {
        /// <summary>
        /// Saved is static because Harmony prefixes are static; it holds the record that
        /// CompleteSale was given. The four counters belong to the test instance, and xUnit creates
        /// a new instance for each test.
        /// </summary>
        static SaleRecord Saved;
        int loaded, resets, prints, finishes;

        // Run (by Lib.Harmony) before the repository calls of the save: the member lookup answers "no member", as the
        // database does for a sale without a card; CompleteSale is recorded and goes on to the database.
        static bool NoMember(ref Membership.MemberRecord __result) { __result = null; return false; }
        /// <summary>
        /// Harmony passes CompleteSale's argument to this prefix because the parameter names match,
        /// and because the prefix returns void, the original still runs after it.
        /// </summary>
        static void Save(SaleRecord 出货退货单状态更改对象) { Saved = 出货退货单状态更改对象; }

        /// <summary>The window shown for a sale of 3 items, 40 listed, 37 due; its load shows the receivable, then stops
        /// computing the change from the paid box's hidden initial text.</summary>
        Frm销售结账 Shown(bool mayChangeReceivable = true)
        {
            Frm销售结账 form = new Frm销售结账();
            SaleRecord sale = new SaleRecord { 单号 = "S001", 会员卡号 = "", 数量 = 3, 原价 = 40, 售价 = 37, 折扣额 = 3 };
            List<Inventory2.Product> lines = new List<Inventory2.Product> { new Inventory2.Product { 单号 = "S001", 商品编码 = "01", 数量 = 3 } };
            // The sale lookup returns a two-item list, the sale records and then their lines, and
            // each call to it counts as one load.
            form.SaleRecordsRequested += held => { loaded++; return new List<object> { new List<SaleRecord> { sale }, lines }; };
            form.CurrentUserRequested += () => new CheckoutRecord { 结帐修改应收款 = mayChangeReceivable };
            form.ResetRequested += () => resets++;
            form.SaleSaved += () => prints++;
            form.SaleFinished += () => finishes++;
            form.PaymentCompleted += change => { };
            // Showing the window runs its load, which ends in an exception raised from
            // RecalculateChange.
            Assert.Contains("RecalculateChange", ProductTests.Error(form.Show));
            Assert.Equal("#88488", Box<SkMoneyTextBox>(form, "paidBox").Text);
            // Setting "0" puts a number in the paid box, so later edits and LoadSaleSummary work
            // from a parsable value.
            Box<SkMoneyTextBox>(form, "paidBox").Text = "0";
            // Resetting the count leaves only the loads that happen after showing for the tests to
            // count.
            loaded = 0;
            return form;
        }

        /// <summary>
        /// Reads the form's private control field of that name.
        /// </summary>
        static T Box<T>(Frm销售结账 form, string name) where T : Control
        {
            return Ui.Field<T>(form, name);
        }

        static int Checkouts;

        // By Lib.Harmony: the checkout is counted instead of run.
        static bool Counted()
        {
            Checkouts++;
            return false;
        }

        [Fact]
        public void ReturnOnTheFocusedConfirmButtonChecksOutOnce()
        {
            // The id is unique to this test, so UnpatchAll removes only this test's patch.
            Harmony patches = new Harmony("Tests.CheckoutTests.Return");
            patches.Patch(AccessTools.Method(typeof(Frm销售结账), "CompleteCheckout"), new HarmonyMethod(typeof(CheckoutTests), nameof(Counted)));
            Checkouts = 0;
            try
            {
                using (Frm销售结账 form = Shown())
                {
                    // Expecting exactly 1 checks that Return on the focused button does not set
                    // off a second checkout on top of the button's own.
                    Ui.Press(Box<Button>(form, "confirmButton"), Keys.Return);
                    Assert.Equal(1, Checkouts);
                }
            }
            finally { patches.UnpatchAll("Tests.CheckoutTests.Return"); }
        }

        [Fact]
        public void CheckoutShowsTheReceivableComputesTheChangeAndSavesThroughCompleteSale()
        {
            // With 结帐修改应收款 false, the current user may not edit the receivable, so the box is
            // read-only, as the last assert checks.
            using (Frm销售结账 form = Shown(false))
            {
                // The receivable is the sale's 售价, the labels its count and discount (in hidden formats); this user may not change it.
                Assert.Equal(37f.ToString("#88822"), Box<SkMoneyTextBox>(form, "receivableBox").Text);
                // Run again now that the paid box holds "0", LoadSaleSummary copies the receivable
                // into the paid box.
                Ui.Call(form, "LoadSaleSummary");
                Assert.Equal(Box<SkMoneyTextBox>(form, "receivableBox").Text, Box<SkMoneyTextBox>(form, "paidBox").Text);
                Assert.Equal(3.ToString("#88834"), Box<KryptonLabel>(form, "quantityLabel").Text);
                // The amount label shows 3, the sale's 折扣额, which is also 原价 40 minus 售价 37.
                Assert.Equal(3f.ToString("#88846"), Box<KryptonLabel>(form, "amountLabel").Text);
                Assert.True(Box<SkMoneyTextBox>(form, "receivableBox").ReadOnly);
            }
            using (Frm销售结账 form = Shown())
            {
                Assert.False(Box<SkMoneyTextBox>(form, "receivableBox").ReadOnly);
                Box<SkMoneyTextBox>(form, "receivableBox").Text = "37";
                Box<SkMoneyTextBox>(form, "paidBox").Text = "50";
                // The change is paid 50 minus receivable 37, which gives 13.
                Assert.Equal(13d.ToString("#90240"), Box<SkMoneyTextBox>(form, "changeBox").Text);

                // The count is reset so that the final check sees only the load caused by the
                // confirm click.
                loaded = 0;
                Harmony patches = new Harmony("Tests.CheckoutTests");
                patches.Patch(AccessTools.Method(typeof(Data.MemberRepository), "GetMemberByCardNo"), new HarmonyMethod(typeof(CheckoutTests), nameof(NoMember)));
                patches.Patch(AccessTools.Method(typeof(Importing.StoreTransactions), "CompleteSale"), new HarmonyMethod(typeof(CheckoutTests), nameof(Save)));
                try
                {
                    // Save lets the original run, so the click stops at the database inside
                    // CompleteSale, after the record has been captured.
                    ProductTests.StopsAtTheDatabase(ProductTests.Error(Box<KryptonButton>(form, "confirmButton").PerformClick), "StoreTransactions.CompleteSale");
                }
                finally
                {
                    patches.UnpatchAll("Tests.CheckoutTests");
                }
                // Cash is the default method, so 付款方式 holds the cash text and 实收款 holds the 50
                // typed.
                Assert.Equal(new object[] { "S001", "#88888", 50f }, new object[] { Saved.单号, Saved.付款方式, Saved.实收款 });
                // Confirming reloads the sale once, and the save fails before any later callback
                // runs, so the other three counts stay at zero.
                Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { loaded, resets, prints, finishes });
            }
        }

        /// <summary>
        /// Makes CompleteSale report success without running it.
        /// </summary>
        static bool Completes(ref bool __result) { __result = true; return false; }

        [Fact]
        public void ASavedSaleRunsItsCallbacksAndItsChangeShowsOnTheSaleScreen()
        {
            using (Uc商品销售 screen = new Uc商品销售())
            using (Frm销售结账 form = Shown())
            {
                // The sale screen's private OnChangeGiven is subscribed the way the sale screen
                // does it, so the change travels to its label.
                form.PaymentCompleted += (Frm销售结账.ChangeHandler)Delegate.CreateDelegate(typeof(Frm销售结账.ChangeHandler), screen, "OnChangeGiven");
                Box<SkMoneyTextBox>(form, "receivableBox").Text = "37";
                Box<SkMoneyTextBox>(form, "paidBox").Text = "50";
                // The change as its hidden format would give it.
                Box<SkMoneyTextBox>(form, "changeBox").Text = "13";
                Harmony patches = new Harmony("Tests.CheckoutTests");
                patches.Patch(AccessTools.Method(typeof(Data.MemberRepository), "GetMemberByCardNo"), new HarmonyMethod(typeof(CheckoutTests), nameof(NoMember)));
                patches.Patch(AccessTools.Method(typeof(Importing.StoreTransactions), "CompleteSale"), new HarmonyMethod(typeof(CheckoutTests), nameof(Completes)));
                try
                {
                    // After the callbacks the window reads its farewell setting under a hidden XPath.
                    Assert.Contains("XPath.XPathParser", ProductTests.Error(Box<KryptonButton>(form, "confirmButton").PerformClick));
                }
                finally
                {
                    patches.UnpatchAll("Tests.CheckoutTests");
                }
                // After a successful save, each of the four callbacks runs once.
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { loaded, resets, prints, finishes });
                // The screen's label shows the 13 from changeBox with two decimals.
                Assert.Equal("13.00", Ui.Field<KryptonLabel>(screen, "changeLabel").Text);
            }
        }

        /// <summary>What BuildPaymentInfo gives: method, cash, card.</summary>
        static object[] Payment(Frm销售结账 form)
        {
            // BuildPaymentInfo returns an object whose private fields are read by reflection, in
            // the order method, cash, card.
            object record = Ui.Call(form, "BuildPaymentInfo");
            return new[] { "paymentMethod", "cashAmount", "cardAmount" }.Select(name => record.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(record)).ToArray();
        }

        [Fact]
        public void EachPaymentModeSplitsTheReceivableAndEmptyBoxesAreLeftAlone()
        {
            using (Frm销售结账 form = Shown())
            {
                KryptonRadioButton cash = Box<KryptonRadioButton>(form, "cashRadio"), card = Box<KryptonRadioButton>(form, "cardRadio"), mixed = Box<KryptonRadioButton>(form, "mixedRadio");
                Box<SkMoneyTextBox>(form, "receivableBox").Text = "37";
                // With cash as the default, the whole receivable of 37 is cash and the card part
                // is 0.
                Assert.Equal(new object[] { "#88888", 37f, 0f }, Payment(form));

                card.Checked = true;
                Assert.Equal(new[] { false, true, false }, new[] { cash.Checked, card.Checked, mixed.Checked });
                // Card mode puts all 37 on the card.
                Assert.Equal(new object[] { "#88896", 0f, 37f }, Payment(form));

                // Mixed: the card part follows the cash typed; each goes to its own member.
                mixed.Checked = true;
                Assert.Equal(new[] { false, false, true }, new[] { cash.Checked, card.Checked, mixed.Checked });
                Box<SkMoneyTextBox>(form, "cashBox").Text = "30";
                // The card box shows 37 minus the 30 cash, which is 7.
                Assert.Equal("7", Box<SkMoneyTextBox>(form, "cardBox").Text);
                Assert.Equal(new object[] { "#88904", 30f, 7f }, Payment(form));

                cash.Checked = true;
                Assert.Equal(new[] { true, false, false }, new[] { cash.Checked, card.Checked, mixed.Checked });
                // The test passes only if emptying these boxes throws nothing.
                foreach (string box in new[] { "paidBox", "cashBox", "cardBox" })
                {
                    Box<SkMoneyTextBox>(form, box).Text = "";
                }
            }
        }

        [Fact]
        public void PaidBelowTheReceivableIsRefusedExceptInMixedPayment()
        {
            using (Frm销售结账 form = Shown())
            {
                Box<SkMoneyTextBox>(form, "receivableBox").Text = "37";
                Box<SkMoneyTextBox>(form, "paidBox").Text = "30";
                foreach (string mode in new[] { "cashRadio", "cardRadio" })
                {
                    Box<KryptonRadioButton>(form, mode).Checked = true;
                    // A paid sum of 30, below the receivable of 37, shows message #90078 in both
                    // cash and card modes.
                    Assert.Contains("#90078", ProductTests.Shown(() => Ui.Call(form, "CompleteCheckout")).Single());
                }
                // The refusal comes before the sale records are loaded, and the window stays open.
                Assert.Equal(0, loaded);
                Assert.True(form.Visible);

                // Mixed payment goes on to the sale and its member lookup.
                Box<KryptonRadioButton>(form, "mixedRadio").Checked = true;
                Box<SkMoneyTextBox>(form, "cashBox").Text = "20";
                // No lookup is patched here, so mixed payment goes past the check until the member
                // lookup reaches the database.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(form, "CompleteCheckout")), "GetMemberByCardNo");
                Assert.Equal(1, loaded);
            }
        }
    }
}
