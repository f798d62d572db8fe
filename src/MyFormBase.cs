using System.Collections.Generic;
using kairo.unity.form;
using kairo.unity.ui;
using main;

namespace form
{
	/// <summary>The base of the game's windows: their state, the window frame, buttons and texts.</summary>
	public class MyFormBase : FormBase
	{
		public const int WNDFLAG_BOX = 1;
		// indexes of what DrawWindow returns
		public const int WNDRET_BOTTOM = 0;
		public const int WNDRET_BOX_LEFT = 1;
		public const int WNDRET_BOX_TOP = 2;
		public const int WNDRET_BOX_RIGHT = 3;
		public const int WNDRET_BOX_BOTTOM = 4;

		// English texts; off by default
		public static bool english_;

		// The state that the code opening a window sets.
		public AppData apdat_;
		public FormManager formMan_;
		public surface.GameView view_;
		public int x_, y_, type_, page_, select_, frame_, mode_, arg1_, arg2_, arg3_, value1_, scrollValue_, loopCounter_;
		public int[] list1_, list2_, list3_, list4_, eventIds_;
		public int[][] qlist1_;
		public java.util.Vector ary1_, ary2_;
		public Resource[] resEvents_;
		public Image[] imgCircuits_;
		public bool menu_;
		public Stack<int> fontSizes_ = new Stack<int>();

		public MyFormBase(AppData apdat)
		{
			apdat_ = apdat;
			formMan_ = apdat.formMan_;
			view_ = apdat.view_;
		}

		public bool IsMenu()
		{
			return menu_;
		}

		/// <summary>
		/// Draws a w x h window centred on (120, 120) with its title in a tab titleWidth wide on its
		/// top edge; with WNDFLAG_BOX, an inner box inset by margin at the sides, boxTop from the top
		/// and boxBottom from the bottom; when pageMax > 1, the page in the footer. Returns the window
		/// bottom and the box edges, at the WNDRET_* indexes.
		/// </summary>
		public int[] DrawWindow(Graphics g, int w, int h, string title, int margin, int boxTop, int boxBottom, int titleWidth, int flags, int page = 0, int pageMax = 0)
		{
			int left = 120 - w / 2;
			int top = 120 - h / 2;
			int[] ret = { top + h, left + margin, top + boxTop, left + w - margin, top + h - boxBottom };
			g.SetColor(Graphics.GetColorOfRGB(250, 248, 240));
			g.FillRect(left, top, w, h);
			g.SetColor(Graphics.GetColorOfRGB(90, 90, 110));
			g.DrawRect(left, top, w, h);
			if ((flags & WNDFLAG_BOX) != 0)
			{
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.FillRect(ret[WNDRET_BOX_LEFT], ret[WNDRET_BOX_TOP], ret[WNDRET_BOX_RIGHT] - ret[WNDRET_BOX_LEFT], ret[WNDRET_BOX_BOTTOM] - ret[WNDRET_BOX_TOP]);
				g.SetColor(Graphics.GetColorOfRGB(90, 90, 110));
				g.DrawRect(ret[WNDRET_BOX_LEFT], ret[WNDRET_BOX_TOP], ret[WNDRET_BOX_RIGHT] - ret[WNDRET_BOX_LEFT], ret[WNDRET_BOX_BOTTOM] - ret[WNDRET_BOX_TOP]);
			}
			g.SetColor(Graphics.GetColorOfRGB(230, 120, 40));
			g.FillRect(120 - titleWidth / 2, top - 8, titleWidth, 16);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString(title, 120, top - 7, 2);
			if (pageMax > 1)
			{
				// small, in the window's bottom right corner, beside the footer line
				PushFontSize(g, 9);
				g.SetColor(Graphics.GetColorOfRGB(90, 90, 110));
				g.DrawString((page + 1) + "/" + pageMax, left + w - 3, top + h - 11, 4);
				BackFontSize(g);
			}
			return ret;
		}

		/// <summary>The top of the text line just above the box.</summary>
		public int GetBoxHeaderY(int boxTop)
		{
			return boxTop - 15;
		}

		/// <summary>The top of the text line just below the box.</summary>
		public int GetBoxFooterY(int boxBottom)
		{
			return boxBottom + 4;
		}

		/// <summary>A button: its text, in a frame margin wider on each side when box is set; an enabled one accepts touch.</summary>
		public void DrawCommand(Graphics g, string text, int x, int y, int anchor, bool enabled, int margin, bool box, int touch)
		{
			float w = g.StringWidth(text);
			float left = anchor == 2 ? x - w / 2 : anchor == 4 ? x - w : x;
			if (box)
			{
				g.SetColor(Graphics.GetColorOfRGB(90, 90, 110));
				g.DrawRect(left - margin, y - 2, w + margin * 2, g.GetFont(null).GetSize() + 3);
			}
			g.SetColor(enabled ? Graphics.GetColorOfRGB(30, 30, 30) : Graphics.GetColorOfRGB(150, 150, 150));
			g.DrawString(text, x, y, anchor);
			if (enabled)
			{
				surface.GameView.AddTouch(touch);
			}
		}

		public void PushFontSize(Graphics g, int size)
		{
			fontSizes_.Push(g.GetFont(null).GetSize());
			Lib.SetFontSize(g, g.GetFont(null), size);
		}

		public void BackFontSize(Graphics g)
		{
			Lib.SetFontSize(g, g.GetFont(null), fontSizes_.Pop());
		}

		public static bool En()
		{
			return english_;
		}

		public static string LT(string template)
		{
			return template;
		}

		public static string LT(string template, long value)
		{
			return LT(template, value.ToString());
		}

		/// <summary>The args, split at tabs, replace &lt;0&gt;, &lt;1&gt;, ... of the template.</summary>
		public static string LT(string template, string args)
		{
			string[] values = args.Split('\t');
			for (int i = 0; i < values.Length; i++)
			{
				template = template.Replace("<" + i + ">", values[i]);
			}
			return template;
		}

		/// <summary>An amount with its digits grouped, then the unit: 1,200万.</summary>
		public static string YEN(string unit, long value)
		{
			return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) + unit;
		}
	}
}
