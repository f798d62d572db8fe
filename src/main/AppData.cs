using data;
using game;
using kairo.unity.form;
using kairo.unity.ui;

namespace main
{
	public class CharaData
	{
		// the line the character speaks
		public int talk_;
	}

	public class TeamData
	{
		public int color_;
	}

	public class SaveData
	{
		// [0] is the money, in units of 10,000 yen
		public long[] lngs = new long[1];
	}

	/// <summary>The game's state, and the drawing that the windows share.</summary>
	public class AppData
	{
		public static readonly string[] TEAMCOLOR_NAME = { "ホワイト", "レッド", "ブルー", "イエロー", "グリーン", "ブラック" };
		public static readonly int[] TEAMCOLOR_COST = { 100, 300, 300, 300, 500, 800 };
		// {frames, ticks a frame} of each body animation
		public static readonly int[][] BODY_PARAMS = {
			new int[] { 4, 8 }, new int[] { 4, 8 }, new int[] { 4, 6 }, new int[] { 4, 6 }, new int[] { 4, 5 },
			new int[] { 4, 8 }, new int[] { 4, 8 }, new int[] { 4, 8 }, new int[] { 4, 8 }, new int[] { 4, 8 },
			new int[] { 6, 5 }, new int[] { 4, 8 }, new int[] { 4, 8 }, new int[] { 4, 8 }, new int[] { 8, 5 } };

		public EntryData[] entryData_;
		public CircuitData[] circuitData_;
		// per course {image, sx, sy, w, h}
		public int[][] mapInfo_;
		public CharaData[] characters_;
		public Group[] groups_;
		public CarData[] carData_;
		public PartsData[] partsData_;
		public Car[] garage_;
		public TeamData[] teamData_;
		public SaveData save_ = new SaveData();
		// The sprite sheets are art this project does not have: blank placeholders (see Resource).
		public Resource resCom_ = new Resource(65);
		public Resource resRoom_ = new Resource(33);
		public Resource resResident_ = new Resource(15);
		public FormManager formMan_ = new FormManager();
		public surface.GameView view_;

		public static int ClampMin(int value, int min)
		{
			return value < min ? min : value;
		}

		public static int ClampMax(int value, int max)
		{
			return value > max ? max : value;
		}

		public static int GetTouchCommandClick()
		{
			return 1;
		}

		/// <summary>A time in 1/100 s as 1'23"45.</summary>
		public string GetTimeString(int time)
		{
			return time / 6000 + "'" + (time / 100 % 60).ToString("00") + "\"" + (time % 100).ToString("00");
		}

		public bool IsTopForm(FormBase form)
		{
			return formMan_[formMan_.Count - 1] == form;
		}

		// The car and body sheets are missing art too: the blank placeholders stand in.
		public void DrawCar(Graphics g, int x, int y, CarData data, int scale, int color, int dir, int frame, int tire = 0)
		{
			resCom_.DrawSeb(g, x, y, 0, frame);
		}

		public void DrawHuman(Graphics g, int x, int y, int anime, int frame, int chara, int dir, int last, int color)
		{
			resResident_.DrawSeb(g, x, y, anime, frame);
		}

		public void DrawResident(Graphics g, int x, int y, int seb, int frame, int talk)
		{
			resResident_.DrawSeb(g, x, y, seb, frame);
		}

		public int GetBodyFrame(int anime, int t)
		{
			return t / BODY_PARAMS[anime][1] % BODY_PARAMS[anime][0];
		}

		/// <summary>Draws value with frames 0-9 of number sprite seb, gap pixels between digits, anchored as DrawString.</summary>
		public void DrawNumImage(Graphics g, int seb, long value, int x, int y, int gap, int anchor = 0)
		{
			string digits = value.ToString();
			int width = 0;
			foreach (char c in digits)
			{
				width += resCom_.seb[seb].GetSprite(c - '0', 0)[4] + gap;
			}
			x -= anchor == 2 ? width / 2 : anchor == 4 ? width : 0;
			foreach (char c in digits)
			{
				resCom_.DrawSeb(g, x, y, seb, c - '0');
				x += resCom_.seb[seb].GetSprite(c - '0', 0)[4] + gap;
			}
		}

		/// <summary>{x0, x1} of column index of count equal columns between left and right, gap apart.</summary>
		public int[] GetEvenlyDivisionArea(int left, int right, int gap, int index, int count)
		{
			int w = (right - left - gap * (count - 1)) / count;
			int x0 = left + index * (w + gap);
			return new int[] { x0, x0 + w };
		}
	}
}
