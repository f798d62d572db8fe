/*
 * Boxes an int for Vector lists, as Java's Integer does, and converts ints to strings.
 */
namespace java.lang
{
	public class JInteger
	{
		public int value_;

		public JInteger(int value)
		{
			value_ = value;
		}

		public int IntValue()
		{
			return value_;
		}
	}

	public class JString
	{
		public static string ValueOf(int value)
		{
			return value.ToString();
		}
	}
}
