namespace kairo.unity.ui
{
	public class TextLayout
	{
		/// <summary>
		/// Wraps text to width w between characters (Japanese has no spaces) in lines of font
		/// size + lineSpace, and stops at height h. align is DrawString's anchor (0 left, 2 centred).
		/// </summary>
		public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int align)
		{
			g.SetColor(color);
			int lineHeight = g.GetFont(null).GetSize() + lineSpace;
			float ax = align == 2 ? x + w / 2 : x;
			int start = 0;
			for (float top = y; start < text.Length && top + lineHeight - lineSpace <= y + h; top += lineHeight)
			{
				int end = start + 1;
				while (end < text.Length && g.StringWidth(text.Substring(start, end + 1 - start)) <= w)
				{
					end++;
				}
				g.DrawString(text.Substring(start, end - start), ax, top, align);
				start = end;
			}
		}
	}
}
