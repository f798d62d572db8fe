using java.lang;
using java.util;

namespace game
{
	/// <summary>A development team.</summary>
	public class Group
	{
		public Car car_;
		// -1: none
		public int driver_ = -1;
		// JInteger character indexes
		public Vector mechanic_ = new Vector();

		public int GetMemberNum()
		{
			return (driver_ == -1 ? 0 : 1) + mechanic_.Count;
		}

		// The driver speaks for the team; without one, the first mechanic; -1 for an empty team.
		public int GetMainTalkChara()
		{
			if (driver_ != -1)
			{
				return driver_;
			}
			return mechanic_.Count > 0 ? (mechanic_.ElementAt(0) as JInteger).IntValue() : -1;
		}
	}
}
