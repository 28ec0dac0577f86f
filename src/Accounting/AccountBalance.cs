/*
 * Keeps a serializable record for one account: a linked Account, an integer ID and three float
 * amounts exposed as 进帐金额, 取走金额 and 预留金额. Each accessor reads or writes its own backing field with
 * no checks and no derived totals, so any arithmetic among the amounts is left to callers.
 * NoInlining on every member keeps each access as a separate method call.
 */
namespace Accounting
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    internal partial class AccountBalance
    {
        /// <summary>
        /// Null until SetAccount is called; GetAccount then returns whatever was last set, and
        /// SetAccount(null) clears the link.
        /// </summary>
        private Account account;
        private float reservedAmount;
        private float incomeAmount;
        private float withdrawnAmount;
        private int id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Account GetAccount()
        {
            return this.account;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccount(Account value)
        {
            this.account = value;
        }

        public int ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        public float 进帐金额
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.incomeAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.incomeAmount = value;
            }
        }

        public float 取走金额
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.withdrawnAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.withdrawnAmount = value;
            }
        }

        public float 预留金额
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.reservedAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.reservedAmount = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default: null account, ID 0 and all three amounts 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountBalance()
        {
        }
    }
}
