using System.Collections.Generic;
using kairo.unity.surface;

namespace surface
{
	/// <summary>The game's screen.</summary>
	public class GameView
	{
		// The touch kinds that the frame being drawn accepts; the host clears it before each frame.
		public static List<int> touches_ = new List<int>();

		public int width_;
		public int height_;

		public GameView(int width, int height)
		{
			width_ = width;
			height_ = height;
		}

		public int GetGameWidth()
		{
			return width_;
		}

		public int GetGameHeight()
		{
			return height_;
		}

		public static void AddTouch(int kind, TouchOption option = null)
		{
			touches_.Add(kind);
		}
	}
}
