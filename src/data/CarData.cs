/*
 * Describes a car model: its name, level and cap, tune bonus, best records and a status table per
 * drive, along with the labels of the statuses.
 */
namespace data
{
	public class CarData
	{
		public static readonly string[] STATUSNAME = { "速度", "加速", "旋回", "制動", "安定", "燃費", "耐久", "重量", "出力", "駆動", "空力", "舗装", "ダート", "雪" };
		public static readonly string[] STATUSNAME2 = { "最高速", "加速力", "コーナリング", "ブレーキ" };
		// tune line -> status of STATUSNAME2
		public static readonly int[] TUNESTATUS = { 0, 1, 2, 3 };

		public string name_;
		public int level_;
		public int levelMax_;
		public int tuneBonus_;
		// best result per status
		public int[] highRecord_;
		// statuses per drive
		public int[][] status_;

		public int GetStatus(int drive, int status)
		{
			// Throws for a drive or status outside the table; the sample car has a single drive of
			// three statuses.
			return status_[drive][status];
		}

		public string GetName(int level)
		{
			return name_ + " Lv" + level;
		}
	}
}
