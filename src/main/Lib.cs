/*
 * Resizes a font in place, so the next text Graphics draws uses the new size.
 */
namespace main
{
	public class Lib
	{
		public static void SetFontSize(kairo.unity.ui.Graphics g, kairo.unity.ui.Font font, int size)
		{
			font.size_ = size;
		}
	}
}
