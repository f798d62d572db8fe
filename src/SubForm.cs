namespace form
{
	public partial class SubForm : MyFormBase
	{
		public override void Draw(kairo.unity.ui.Graphics g)
		{
			base.Draw(g);
			int num = x_;
			int num2 = y_;
			if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240)
			{
				kairo.unity.form.FormBase form = formMan_.GetForm(0);
				int id = form.GetId();
				if ((id != 2 && id != 3) || !IsMenu())
				{
					// Centres the 240-pixel layout: on a 400-wide screen this adds (400-240)/2 =
					// 80; a dimension at or below 240 can give zero or a negative offset.
					num += (view_.GetGameWidth() - 240) / 2;
					num2 += (view_.GetGameHeight() - 240) / 2;
				}
			}
			g.SetOrigin(num, num2);
			int size = g.GetFont((kairo.unity.ui.Font)null).GetSize();
			// The finally block always resets the origin and restores the saved font size, even
			// when _draw throws.
			try
			{
				_draw(g);
			}
			finally
			{
				g.SetOrigin(0, 0);
				main.Lib.SetFontSize(g, g.GetFont((kairo.unity.ui.Font)null), size);
			}
		}
	}
}
