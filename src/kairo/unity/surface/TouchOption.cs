namespace kairo.unity.surface
{
	/// <summary>An option of a touch kind that a frame accepts.</summary>
	public class TouchOption
	{
		public int value_;

		public static TouchOption Create(int value)
		{
			return new TouchOption { value_ = value };
		}
	}
}
