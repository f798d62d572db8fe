namespace java.util
{
	/// <summary>A list of objects, as Java's.</summary>
	public class Vector : System.Collections.Generic.List<object>
	{
		public object ElementAt(int index)
		{
			return this[index];
		}

		public object FirstElement()
		{
			return this[0];
		}
	}
}
