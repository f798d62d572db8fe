namespace kairo.unity.ui
{
	/// <summary>A sprite: frames of parts, each part {ox, oy, sx, sy, w, h} of the sheet image.</summary>
	public class Seb
	{
		public int[][][] frames_;

		// A frame past the last loops round, so that a sheet with fewer frames than its callers ask for still draws.
		public int[] GetSprite(int frame, int part)
		{
			return frames_[frame % frames_.Length][part];
		}

		public int GetMaxFrame()
		{
			return frames_.Length;
		}

		public void DrawFrame(Graphics g, float x, float y, Image img, int frame, int last)
		{
			foreach (int[] p in frames_[frame % frames_.Length])
			{
				g.DrawImage(img, x + p[0], y + p[1], p[2], p[3], p[4], p[5]);
			}
		}

		public void Draw(Graphics g, float x, float y, Image img, int last)
		{
			DrawFrame(g, x, y, img, 0, last);
		}
	}

	/// <summary>
	/// A sprite sheet. The game's sheets are art this project does not have: new Resource(n) is a
	/// blank placeholder image with n sprites of one 16x16 frame.
	/// </summary>
	public class Resource
	{
		public Image img = new Image(16, 16);
		public Seb[] seb;

		public Resource(int n)
		{
			seb = new Seb[n];
			for (int i = 0; i < n; i++)
			{
				seb[i] = new Seb { frames_ = new int[][][] { new int[][] { new int[] { 0, 0, 0, 0, 16, 16 } } } };
			}
		}

		public void DrawSeb(Graphics g, float x, float y, int seb, int frame = 0, int last = 0)
		{
			this.seb[seb].DrawFrame(g, x, y, img, frame, last);
		}
	}
}
