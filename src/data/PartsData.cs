namespace data
{
	public class PartsType
	{
		// vertical offset of the type's icon
		public int offset_;
	}

	public class PartsData
	{
		public static readonly string[] PERNAMES = { "出力", "トルク", "耐久", "軽量", "冷却", "グリップ" };
		public static readonly PartsType[] TYPES = { new PartsType { offset_ = 0 }, new PartsType { offset_ = 4 }, new PartsType { offset_ = 8 } };

		public string name_;
		public int level_;
		public int levelMax_;
		public int highRecord_;
		// performance gains per tune-up
		public int[][] tuneBonus_;
		public int tuneCount_;
		// index into TYPES, and the frame of its icon
		public int type_;

		public string GetName()
		{
			return name_;
		}

		public string GetName(int level)
		{
			return name_ + " Lv" + level;
		}

		public PartsType GetPartsType()
		{
			return TYPES[type_];
		}

		public int GetTypeIcon()
		{
			return type_;
		}
	}
}
