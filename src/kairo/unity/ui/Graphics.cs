using SkiaSharp;

namespace kairo.unity.ui
{
	/// <summary>A bitmap that Graphics draws on.</summary>
	public class Image
	{
		public SKBitmap bitmap_;

		public Image(int w, int h)
		{
			bitmap_ = new SKBitmap(w, h);
			bitmap_.Erase(SKColors.Transparent);
		}
	}

	/// <summary>A font size; the typeface is the one Graphics picks.</summary>
	public class Font
	{
		public int size_ = 12;

		public int GetSize()
		{
			return size_;
		}
	}

	/// <summary>Draws on an Image with SkiaSharp; pixels stay sharp (no anti-aliasing), as on the game's 240x240 layout.</summary>
	public class Graphics
	{
		// A typeface with Japanese glyphs when one is installed, else the default one.
		static readonly SKTypeface typeface_ = SKFontManager.Default.MatchCharacter('あ') ?? SKTypeface.Default;

		public SKCanvas canvas_;
		public SKPaint paint_ = new SKPaint { IsAntialias = false };
		public Font font_ = new Font();

		public Graphics(Image img)
		{
			canvas_ = new SKCanvas(img.bitmap_);
		}

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (r << 16) | (g << 8) | b;
		}

		public void SetColor(int color)
		{
			paint_.Color = new SKColor((uint)color | 0xFF000000);
		}

		public Font GetFont(Font font)
		{
			return font_;
		}

		SKFont MakeFont()
		{
			return new SKFont(typeface_, font_.size_) { Edging = SKFontEdging.Alias };
		}

		public float StringWidth(string text)
		{
			using (SKFont font = MakeFont())
			{
				return font.MeasureText(text);
			}
		}

		/// <summary>y is the top of the text; anchor 2 centres it on x, 4 puts its right end on x.</summary>
		public void DrawString(string text, float x, float y, int anchor = 0)
		{
			SKTextAlign align = anchor == 2 ? SKTextAlign.Center : anchor == 4 ? SKTextAlign.Right : SKTextAlign.Left;
			paint_.Style = SKPaintStyle.Fill;
			using (SKFont font = MakeFont())
			{
				canvas_.DrawText(text, x, y - font.Metrics.Ascent, align, font, paint_);
			}
		}

		public void DrawLine(float x1, float y1, float x2, float y2, float width)
		{
			paint_.Style = SKPaintStyle.Stroke;
			paint_.StrokeWidth = width;
			canvas_.DrawLine(x1, y1, x2, y2, paint_);
		}

		public void DrawRect(float x, float y, float w, float h)
		{
			paint_.Style = SKPaintStyle.Stroke;
			paint_.StrokeWidth = 1;
			canvas_.DrawRect(x, y, w, h, paint_);
		}

		public void FillRect(float x, float y, float w, float h)
		{
			paint_.Style = SKPaintStyle.Fill;
			canvas_.DrawRect(x, y, w, h, paint_);
		}

		/// <summary>Draws the source rectangle (sx, sy, sw, sh) of the image at (x, y).</summary>
		public void DrawImage(Image img, float x, float y, int sx, int sy, int sw, int sh)
		{
			canvas_.DrawBitmap(img.bitmap_, SKRect.Create(sx, sy, sw, sh), SKRect.Create(x, y, sw, sh), SKSamplingOptions.Default, null);
		}

		public void SetOrigin(int x, int y)
		{
			canvas_.SetMatrix(SKMatrix.CreateTranslation(x, y));
		}

		public void ClipRect(float x, float y, float w, float h, bool intersect)
		{
			canvas_.Save();
			canvas_.ClipRect(SKRect.Create(x, y, w, h));
		}

		public void PopClip()
		{
			canvas_.Restore();
		}

		public void SetClip(float x, float y, float w, float h)
		{
			ClipRect(x, y, w, h, true);
		}

		public void ClearClip()
		{
			PopClip();
		}
	}
}
