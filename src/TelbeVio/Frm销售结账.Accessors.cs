/*
 * Gives the checkout form one-line static helpers that take loosely typed object arguments and
 * cast them to a record, repository, media object or delegate type before reading or setting one
 * property or forwarding one call. Type checks therefore happen only at run time inside each
 * helper. A wrong type throws InvalidCastException at the cast, and a null argument fails on the
 * member access that follows. The delegate types at the top are the exact types the Invoke helpers
 * cast their handler argument to.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using SkenuoBlocs;
using SaleModels;
using Membership;

using ComponentFactory.Krypton.Toolkit;

namespace TelbeVio
{
    public partial class Frm销售结账 : KryptonForm
    {

        #region 声明

        /// <summary>
        /// A handler passed to an Invoke helper must be an instance of the exact delegate type that
        /// helper casts to. Another delegate type with the same signature still fails the cast.
        /// </summary>
        internal delegate void PrintAction();
        internal delegate void FinishAction();
        internal delegate void ChangeHandler(float 差价);
        internal delegate void ResetAction();
        internal delegate PosSystem.CheckoutRecord CheckoutState();
        internal delegate List<object> PaymentLoader(bool 挂单);

        /// <summary>
        /// This struct is separate from PosSystem.CheckoutRecord, which CheckoutState returns. It
        /// groups a payment method with separate cash and card amounts.
        /// </summary>
        private struct CheckoutRecord
        {
            internal string paymentMethod;
            internal float cashAmount;
            internal float cardAmount;
        }
        #endregion

        /// <summary>
        /// The list must be an ArrayList and items an ICollection. AddRange appends the items in
        /// enumeration order, and a null items argument throws.
        /// </summary>
        internal static void AddItems(object list, object items)
        {
            ((ArrayList)list).AddRange((ICollection)items);
        }

        internal static void StartMediaPlayback(object media, object items)
        {
            ((SkMedia)media).RunPlayStringAsync((ArrayList)items);
        }

        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Math.Round without a mode rounds halves to even, so RoundTo(0.125, 2) gives 0.12 while
        /// RoundTo(0.375, 2) gives 0.38.
        /// </summary>
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Because the method is called on the first string, a null first argument throws instead
        /// of returning false, while a null second argument just returns false.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        internal static void SetPaymentMethod(object record, object method)
        {
            ((SaleRecord)record).付款方式 = (string)method;
        }

        internal static void SetCash(object record, float amount)
        {
            ((SaleRecord)record).现金 = amount;
        }

        internal static void SetCard(object record, float amount)
        {
            ((SaleRecord)record).刷卡 = amount;
        }

        internal static void SetAmountReceived(object record, float amount)
        {
            ((SaleRecord)record).实收款 = amount;
        }

        internal static void SetChange(object record, float amount)
        {
            ((SaleRecord)record).找零 = amount;
        }

        internal static int GetPoints(object member)
        {
            return ((MemberRecord)member).积分;
        }

        internal static void SetPoints(object member, int points)
        {
            ((MemberRecord)member).积分 = points;
        }

        internal static float GetSpendAmount(object member)
        {
            return ((MemberRecord)member).消费金额;
        }

        internal static void SetSpendAmount(object member, float amount)
        {
            ((MemberRecord)member).消费金额 = amount;
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static void SetLastSpendDate(object member, DateTime date)
        {
            ((MemberRecord)member).最后消费日期 = date;
        }

        internal static void SetMemberPoints(object record, int points)
        {
            ((SaleRecord)record).会员积分 = points;
        }

        internal static void SetPointsEarned(object record, int points)
        {
            ((SaleRecord)record).本次积分 = points;
        }

        internal static void InvokeSimpleHandler(object handler)
        {
            ((ResetAction)handler).Invoke();
        }

        internal static void InvokeRefreshHandler(object handler)
        {
            ((PrintAction)handler).Invoke();
        }

        internal static void InvokeCompletedHandler(object handler)
        {
            ((FinishAction)handler).Invoke();
        }

        /// <summary>
        /// Convert.ToInt32 rounds instead of truncating, taking halves to even, so 2.5f gives 2 and
        /// 3.5f gives 4. NaN or values outside int range throw OverflowException.
        /// </summary>
        internal static int ToWholeNumber(float e)
        {
            return Convert.ToInt32(e);
        }

        /// <summary>
        /// TrimEnd removes every trailing character found in chars, so "12.500" with {'0'} gives
        /// "12.5". A null or empty array trims trailing whitespace instead.
        /// </summary>
        internal static object TrimTrailing(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }

        internal static void InvokeChangeHandler(object handler, float 差价)
        {
            ((ChangeHandler)handler).Invoke(差价);
        }

        internal static float GetSalePrice(object record)
        {
            return ((SaleRecord)record).售价;
        }

        internal static int GetQuantity(object record)
        {
            return ((SaleRecord)record).数量;
        }

        internal static float GetDiscountAmount(object record)
        {
            return ((SaleRecord)record).折扣额;
        }

        internal static string GetMemberCardNo(object record)
        {
            return ((SaleRecord)record).会员卡号;
        }

        internal static object FindMemberByCardNo(object repository, object cardNo)
        {
            return ((Data.MemberRepository)repository).GetMemberByCardNo((string)cardNo);
        }

        internal static object GetMemberLevel(object member)
        {
            return ((MemberRecord)member).等级;
        }

        internal static object GetCustomerByName(object repository, object name)
        {
            return ((Customers.CustomerRepository)repository).GetCustomer((string)name);
        }

        internal static object AmountToSpeechText(object converter, object amount)
        {
            return ((SkConvert)converter).金额转语音文本((string)amount);
        }

        internal static ICollection TextToSpeechList(object media, object text)
        {
            return ((SkMedia)media).文本转语音列表((string)text);
        }
    }
}
