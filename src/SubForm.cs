namespace form
{
	public partial class SubForm : MyFormBase
	{
		// Form types.
		public const int TYPE_DEVELOPED_MACHINE = 1;
		public const int TYPE_DEVELOPED_PARTS = 2;
		public const int TYPE_TUNEUPD_PARTS = 3;
		public const int TYPE_TUNEUPD_MACHINE = 4;
		public const int TYPE_LEVELUP_MACHINE_PARTS = 5;
		public const int TYPE_ANALYSIS = 6;
		public const int TYPE_PAINT = 7;
		// widths of a window's title tab
		public const int TITLE_WIDTH_WIDE = 130;
		public const int TITLE_WIDTH = 80;
		// height of the event picture above the strip
		public const int EVENT_PICTURE_HEIGHT = 70;
		// sprites of resCom_
		public const int SEB_LEVELUP = 41;
		public const int SEB_CAR_BREAKUP = 42;
		public const int SEB_NUMBER = 43;
		public const int SEB_POINTS = 50;
		public const int SEB_RECORD = 60;
		// frames of the analysis window, in this order; the member cheers from FRAME_CHEER in the tune-up window too
		public const int FRAME_CAR_BREAKUP = 20;
		public const int FRAME_POINTS = 30;
		public const int FRAME_ANALYSED = 50;
		public const int FRAME_TEXT = 52;
		public const int FRAME_CHEER = 60;

		public SubForm(main.AppData apdat, int type) : base(apdat)
		{
			type_ = type;
		}

		private void _draw(kairo.unity.ui.Graphics g)
		{
			_draw2(g);
		}

		// The types between race entry and the result windows are not in this project.
		private void _draw3(kairo.unity.ui.Graphics g)
		{
			_draw5(g);
		}

		// The end of the chain: no other type is drawn.
		private void _draw6(kairo.unity.ui.Graphics g)
		{
		}

		public override void Draw(kairo.unity.ui.Graphics g)
		{
			base.Draw(g);
			int x = x_;
			int y = y_;
			if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240)
			{
				kairo.unity.form.FormBase form = formMan_.GetForm(0);
				int id = form.GetId();
				if ((id != 2 && id != 3) || !IsMenu())
				{
					// Centres the 240-pixel layout: on a 400-wide screen this adds (400-240)/2 =
					// 80; a dimension at or below 240 can give zero or a negative offset.
					x += (view_.GetGameWidth() - 240) / 2;
					y += (view_.GetGameHeight() - 240) / 2;
				}
			}
			g.SetOrigin(x, y);
			int size = g.GetFont(null).GetSize();
			// The finally block always resets the origin and restores the saved font size, even
			// when _draw throws.
			try
			{
				_draw(g);
			}
			finally
			{
				g.SetOrigin(0, 0);
				main.Lib.SetFontSize(g, g.GetFont(null), size);
			}
		}
	}
}
