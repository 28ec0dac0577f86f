/*
 * Plain data holder for one sale line. Each property reads and writes its own private field with
 * no checks or conversion, and the constructor calls InitializeEnvironment on every instantiation.
 */
using System;
using Startup2;

namespace Sales.Models
{
	internal partial class SalesRecord
	{
		/// <summary>
		/// Unset values stay at their defaults: DateTime.MinValue for the date, 0 for the numbers
		/// and null for the strings.
		/// </summary>
		private DateTime date ;
		private float originalPrice ;
		private float discount ;
		private float salePrice ;
		private float amount ;
		private int quantity ;
		private string orderNumber ;
		private string productCode ;
		private string name ;
		private string specification ;
		private string color ;
		private string unit ;
		private string remark ;
		//备注
		public string 备注
		{
			get
			{
				return remark ;
			}
			set
			{
				remark = value ;
			}
		}
		//单号
		public string 单号
		{
			get
			{
				return orderNumber ;
			}
			set
			{
				orderNumber = value ;
			}
		}
		//单位
		public string 单位
		{
			get
			{
				return unit ;
			}
			set
			{
				unit = value ;
			}
		}
		//规格型号
		public string 规格型号
		{
			get
			{
				return specification ;
			}
			set
			{
				specification = value ;
			}
		}
		//金额
		public float 金额
		{
			// Stored exactly as given; nothing here ties 金额 to 数量, 售价 or 折扣, so any relation among
			// them is up to the caller.
			get
			{
				return amount ;
			}
			set
			{
				amount = value ;
			}
		}
		//名称
		public string 名称
		{
			get
			{
				return name ;
			}
			set
			{
				name = value ;
			}
		}
		//日期
		public DateTime 日期
		{
			get
			{
				return date ;
			}
			set
			{
				date = value ;
			}
		}
		//商品编码
		public string 商品编码
		{
			get
			{
				return productCode ;
			}
			set
			{
				productCode = value ;
			}
		}
		//售价
		public float 售价
		{
			get
			{
				return salePrice ;
			}
			set
			{
				salePrice = value ;
			}
		}
		//数量
		public int 数量
		{
			get
			{
				return quantity ;
			}
			set
			{
				quantity = value ;
			}
		}
		//颜色
		public string 颜色
		{
			get
			{
				return color ;
			}
			set
			{
				color = value ;
			}
		}
		//原价
		public float 原价
		{
			get
			{
				return originalPrice ;
			}
			set
			{
				originalPrice = value ;
			}
		}
		//折扣
		public float 折扣
		{
			get
			{
				return discount ;
			}
			set
			{
				discount = value ;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SalesRecord()
		{
			// Runs the StartupHelper call before any property can be set, even when an object
			// initializer follows the constructor.
			InitializeEnvironment() ;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeEnvironment() {
			StartupHelper.t5eYH85z25HFt() ;

		}
	}
}
