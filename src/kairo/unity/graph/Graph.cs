namespace kairo.unity.graph
{
	public class Graph
	{
		/// <summary>
		/// from to `to` over duration frames at frame t (clamped to [0, duration]); strength 0 is
		/// linear, positive eases out, negative eases in (±100 full).
		/// </summary>
		public static int Easing(int from, int to, int duration, int t, int strength)
		{
			if (t >= duration)
			{
				return to;
			}
			double p = t <= 0 ? 0 : (double)t / duration;
			p += strength / 100.0 * p * (1 - p);
			return from + (int)System.Math.Round((to - from) * p);
		}
	}
}
