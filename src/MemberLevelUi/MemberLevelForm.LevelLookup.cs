/*
 * Reports whether any record in the list has a 名称 exactly equal to the given name, checking
 * records in order and stopping at the first match.
 */
using ComponentFactory.Krypton.Toolkit;
using Discounts;
using System;
using System.Collections.Generic;

namespace MemberLevelUi {
    internal partial class MemberLevelForm : KryptonForm {
        private bool ContainsLevelName(string name, List<DiscountRecord> 会员等级集) {
            bool result = false;
            foreach (DiscountRecord current in 会员等级集) {
                // This comparison is ordinal and case-sensitive, so "Gold" does not match "gold",
                // and a record whose 名称 is null throws.
                if (current.名称.Equals(name)) {
                    result = true;
                    break;
                }
            }

            return result;
        }
    }
}
