/*
 * A garage car: its name, colour, drive, tire, parts ids per slot and model data.
 */
using data;

namespace game
{
	public class Car
	{
		public string name_;
		public int color_;
		public int drive_;
		public int tire_;
		// [parts id, ...]
		public int[][] parts_;
		public CarData data_;

		public CarData GetData()
		{
			return data_;
		}

		public int GetTire()
		{
			return tire_;
		}
	}
}
