/*
 * Holds a total amount, a type name and a quantity as plain settable values, with no logic beyond
 * storing and returning them.
 */
namespace Summaries
{
	internal class ItemSummary
	{
		public float 金额合计
		{
			get
			{
				return this.amountTotal;
			}
			set
			{
				this.amountTotal = value;
			}
		}

		public string 类型名
		{
			get
			{
				return this.typeName;
			}
			set
			{
				this.typeName = value;
			}
		}

		public int 数量
		{
			get
			{
				return this.quantity;
			}
			set
			{
				this.quantity = value;
			}
		}

		public ItemSummary()
		{
		}

		private float amountTotal;

		private int quantity;

		private string typeName;
	}
}
