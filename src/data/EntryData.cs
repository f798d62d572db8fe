namespace data
{
	/// <summary>A race event: a single race (type 0) or a grand prix (type 1).</summary>
	public class EntryData
	{
		public int id_;
		public int type_;
		public string name_;
		// [circuit id, ...] per round
		public int[][] circuits_;
		public int level_;
		public int entries_;
		public int entryCount_;
		public int championCount_;
		public int trophy_;
		// -1 none, 0-2 the best rank reached
		public int highRank_ = -1;
		public bool new_;
		// prize money per rank, in units of 10,000 yen
		public int[] prize_;

		public int GetPrize(int rank)
		{
			return prize_[rank];
		}
	}

	public class CircuitData
	{
		public string name_;
		public int icon_;
		// road surface: its name is CarData.STATUSNAME[11 + road_]
		public int road_;
		// in 1/100 s
		public int bestTime_;
		// index into AppData.mapInfo_
		public int course_;
		public string hint_;
	}
}
