/*
 * Builds a small AppData, appends a SubForm over a bottom FormBase, paints every form onto a new
 * bitmap and checks pixel colours and counts. Other tests call the text, easing, column and Group
 * helpers directly. Data must come before Open, and each Draw paints a fresh image from formMan_,
 * so a test that changes a field draws again to see the effect.
 */
using data;
using form;
using game;
using java.lang;
using kairo.unity.form;
using kairo.unity.ui;
using main;
using SkiaSharp;
using Xunit;

// Each window drawn through SubForm as the game joins it, read back as pixels. Names are ASCII,
// so that the tests pass without a Japanese font.
public class SubFormTests
{
	/// <summary>
	/// width and bottomId let a test vary the screen width and the id of the form under the window.
	/// </summary>
	static AppData Data(int width = 240, int bottomId = 1)
	{
		AppData a = new AppData { view_ = new surface.GameView(width, 240) };
		a.formMan_.Add(new FormBase { id_ = bottomId });
		a.carData_ = new CarData[] { new CarData { name_ = "Falcon", highRecord_ = new int[3], status_ = new int[][] { new int[] { 120, 80, 70 } } } };
		Car car = new Car { name_ = "Falcon", parts_ = new int[][] { new int[] { 0 } }, data_ = a.carData_[0] };
		a.garage_ = new Car[] { car };
		a.groups_ = new Group[] { new Group { car_ = car, driver_ = 0 } };
		a.partsData_ = new PartsData[] { new PartsData { name_ = "Engine" } };
		a.teamData_ = new TeamData[] { new TeamData() };
		a.characters_ = new CharaData[] { new CharaData() };
		a.circuitData_ = new CircuitData[] { new CircuitData { name_ = "Oval", hint_ = "Flat out" } };
		a.mapInfo_ = new int[][] { new int[] { 0, 0, 0, 40, 40 } };
		int[] one = { 0 };
		a.entryData_ = new EntryData[] {
			new EntryData { id_ = 0, name_ = "Cup", circuits_ = new int[][] { one }, level_ = 1, prize_ = new int[] { 100 } },
			new EntryData { id_ = 1, type_ = 1, name_ = "GP", circuits_ = new int[][] { one, one, one, one, one, one }, level_ = 8, prize_ = new int[] { 900 } } };
		return a;
	}

	static SubForm Open(AppData a, int type)
	{
		// The window is appended last, so it is the top form. list1_ starts empty, and tests
		// assign fields after Open because Draw reads them only when it paints.
		SubForm f = new SubForm(a, type) { list1_ = new int[0], list2_ = new int[3], eventIds_ = new int[] { 0 }, resEvents_ = new Resource[] { new Resource(5) }, imgCircuits_ = new Image[] { new Image(40, 40) } };
		a.formMan_.Add(f);
		return f;
	}

	static SKBitmap Draw(AppData a)
	{
		// The image starts transparent, so any pixel with alpha 0 was left untouched by every
		// form; Left relies on this.
		Image img = new Image(a.view_.GetGameWidth(), 240);
		Graphics g = new Graphics(img);
		foreach (FormBase f in a.formMan_)
		{
			f.Draw(g);
		}
		return img.bitmap_;
	}

	// Pixels of the colour (in rows with at least minInRow of them, when given: a horizontal line).
	static int Count(SKBitmap b, int r, int g, int bl, int minInRow = 0)
	{
		int total = 0;
		for (int y = 0; y < b.Height; y++)
		{
			int n = 0;
			for (int x = 0; x < b.Width; x++)
			{
				// Exact colour matching works because Graphics draws without anti-aliasing, so
				// edges do not blend into new shades.
				n += b.GetPixel(x, y) == new SKColor((byte)r, (byte)g, (byte)bl) ? 1 : 0;
			}
			// With minInRow set, the result counts rows instead of pixels: a row holding 150
			// matches counts as 1 when minInRow is 100.
			total += minInRow == 0 ? n : n >= minInRow ? 1 : 0;
		}
		return total;
	}

	[Fact]
	public void WindowIsCentredOnAWideScreenUnlessAMenuOverForm2Or3()
	{
		int Left(int width, int bottomId, bool menu)
		{
			AppData a = Data(width, bottomId);
			SubForm f = Open(a, SubForm.TYPE_PAINT);
			f.list1_ = new int[] { 0 };
			f.menu_ = menu;
			SKBitmap b = Draw(a);
			// x is unbounded: this scans columns until it finds the first one with any
			// non-transparent pixel.
			for (int x = 0; ; x++)
			{
				for (int y = 0; y < 240; y++)
				{
					if (b.GetPixel(x, y).Alpha != 0)
					{
						return x;
					}
				}
			}
		}
		int left = Left(240, 1, false);
		// Half of 400 − 240 is 80: the window shifts right by 80 on the wide screen. A menu over
		// form 2 or 3 keeps the 240-wide position.
		Assert.Equal(left + 80, Left(400, 1, true));
		Assert.Equal(left + 80, Left(400, 2, false));
		Assert.Equal(left, Left(400, 2, true));
		Assert.Equal(left, Left(400, 3, true));
	}

	[Fact]
	public void RaceEntryDrawsTheRoundTableOfAGrandPrixOnly()
	{
		int Lines(int[] list1, int r, int g, int b)
		{
			AppData a = Data();
			Open(a, 39).list1_ = list1;
			return Count(Draw(a), r, g, b, 100);
		}
		// Entry 1, a six-round grand prix, gives 7 light grey rows of at least 100 pixels; entry 0
		// gives none.
		Assert.Equal(7, Lines(new int[] { 1 }, 200, 200, 200));
		Assert.Equal(0, Lines(new int[] { 0 }, 200, 200, 200));
		// The single race instead has exactly one full-width row in the 153 grey.
		Assert.Equal(1, Lines(new int[] { 0 }, 153, 153, 153));
		Assert.Equal(0, Lines(new int[] { 1 }, 153, 153, 153) + Lines(new int[0], 153, 153, 153) + Lines(new int[0], 200, 200, 200));
	}

	// A gain is drawn in blue, a loss in red.
	static void AssertGainAndLoss(AppData a, bool shown)
	{
		SKBitmap b = Draw(a);
		Assert.Equal(shown, Count(b, 0, 0, 255) > 0);
		Assert.Equal(shown, Count(b, 255, 0, 0) > 0);
	}

	[Fact]
	public void DevelopmentResultShowsGainAndLossOncePassed()
	{
		AppData a = Data();
		SubForm f = Open(a, SubForm.TYPE_DEVELOPED_MACHINE);
		f.list1_ = new int[] { 126, 78, 70 };
		f.list3_ = new int[] { 0, 1 };
		AssertGainAndLoss(a, false);
		// From select_ 3, 126 against 120 is drawn as a gain and 78 against 80 as a loss.
		f.select_ = 3;
		AssertGainAndLoss(a, true);
	}

	[Fact]
	public void TuneUpShowsGainAndLossFromFrame24()
	{
		AppData a = Data();
		SubForm f = Open(a, SubForm.TYPE_TUNEUPD_PARTS);
		f.qlist1_ = new int[][] { new int[] { 0, 50, 54 }, new int[] { 2, 40, 38 } };
		AssertGainAndLoss(a, false);
		// frame_ starts at 0 and nothing shows until it reaches 24.
		f.frame_ = 24;
		AssertGainAndLoss(a, true);
	}

	[Fact]
	public void AnalysisIsDrawnOnlyOnTop()
	{
		AppData a = Data();
		SubForm f = Open(a, SubForm.TYPE_ANALYSIS);
		f.frame_ = 60;
		Assert.True(Count(Draw(a), 30, 30, 30) > 0);
		// 30,30,30 is DrawCommand's enabled text colour. Any form added on top hides the analysis
		// entirely.
		a.formMan_.Add(new FormBase());
		Assert.Equal(0, Count(Draw(a), 30, 30, 30));
	}

	[Fact]
	public void PaintShowsACostOverTheMoneyInRed()
	{
		AppData a = Data();
		SubForm f = Open(a, SubForm.TYPE_PAINT);
		f.list1_ = new int[] { 0, 1 };
		f.page_ = 1;
		// Money exactly equal to the cost is not red; one unit less turns the cost red.
		a.save_.lngs[0] = AppData.TEAMCOLOR_COST[1];
		Assert.Equal(0, Count(Draw(a), 255, 0, 0));
		a.save_.lngs[0]--;
		Assert.True(Count(Draw(a), 255, 0, 0) > 0);
		// the car's own colour costs nothing: "----"
		f.page_ = 0;
		a.save_.lngs[0] = 0;
		SKBitmap own = Draw(a);
		Assert.True(Count(own, 255, 0, 0) == 0 && Count(own, 30, 30, 30) > 0);
	}

	[Fact]
	public void TextsSubstituteAndGroup()
	{
		// The args split at the tab: "10" fills <0> and "3" fills <1>.
		Assert.Equal("3 wins of 10", MyFormBase.LT("<1> wins of <0>", "10\t3"));
		Assert.Equal("12 teams", MyFormBase.LT("<0> teams", 12L));
		Assert.Equal("1,234,567万", MyFormBase.YEN("万", 1234567));
	}

	[Fact]
	public void EasingClampsToItsEndsAndEasesEachWay()
	{
		// t −3 is clamped to the start value 10, and t 9, past the duration of 5, gives the end
		// value 0.
		Assert.Equal(10, kairo.unity.graph.Graph.Easing(10, 0, 5, -3, 80));
		Assert.Equal(0, kairo.unity.graph.Graph.Easing(10, 0, 5, 9, 80));
		// At t 5 of 10, p is 0.5, giving 50. Strength 100 adds 1·0.5·0.5 for p 0.75, giving 75;
		// strength −100 gives p 0.25, giving 25.
		Assert.Equal(50, kairo.unity.graph.Graph.Easing(0, 100, 10, 5, 0));
		Assert.True(kairo.unity.graph.Graph.Easing(0, 100, 10, 5, 100) > 50);
		Assert.True(kairo.unity.graph.Graph.Easing(0, 100, 10, 5, -100) < 50);
	}

	[Fact]
	public void EvenlyDivisionAreaSplitsIntoEqualColumns()
	{
		AppData a = new AppData();
		// w = (108 − 10 − 10·2) / 3 = 26, so column 0 spans 10 to 36 and column 2 starts at 10 +
		// 2·36 = 82.
		Assert.Equal(new int[] { 10, 36 }, a.GetEvenlyDivisionArea(10, 108, 10, 0, 3));
		Assert.Equal(new int[] { 82, 108 }, a.GetEvenlyDivisionArea(10, 108, 10, 2, 3));
	}

	[Fact]
	public void GroupCountsItsDriverAndMechanicsAndTalksThroughTheDriverFirst()
	{
		Group g = new Group { driver_ = 5 };
		g.mechanic_.Add(new JInteger(7));
		g.mechanic_.Add(new JInteger(8));
		// The driver plus two mechanics makes 3. Once driver_ is −1, the first mechanic, 7, speaks
		// for the team.
		Assert.Equal(3, g.GetMemberNum());
		Assert.Equal(5, g.GetMainTalkChara());
		g.driver_ = -1;
		Assert.Equal(2, g.GetMemberNum());
		Assert.Equal(7, g.GetMainTalkChara());
	}
}
