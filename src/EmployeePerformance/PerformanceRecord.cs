/*
 * Holds a float performance value and an employee string behind two pass-through properties. Every
 * construction also calls StartupHelper.t5eYH85z25HFt via InitializeCore.
 */
using Startup2;

namespace EmployeePerformance
{
	internal partial class PerformanceRecord
	{
		private float performance;

		private string employee;

		public float 业绩
		{
			get
			{
				return this.performance;
			}
			set
			{
				this.performance = value;
			}
		}

		public string 员工
		{
			get
			{
				return this.employee;
			}
			set
			{
				this.employee = value;
			}
		}

		public PerformanceRecord()
		{
			// Runs for every new instance, not only the first, because the call sits in the
			// instance constructor.
			PerformanceRecord.InitializeCore();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static void InitializeCore()
		{
			StartupHelper.t5eYH85z25HFt();
		}
	}
}
