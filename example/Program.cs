// Does the part of the game's engine host, which this project does not have: builds a small game
// state, puts a SubForm on screen over a bottom form, and has the forms draw one frame of each
// window into a PNG file in the folder named on the command line.
using System;
using System.IO;
using data;
using form;
using game;
using java.lang;
using java.util;
using kairo.unity.form;
using kairo.unity.ui;
using main;
using SkiaSharp;

class Program
{
	static void Main(string[] args)
	{
		// args[0] is required: without it this line throws IndexOutOfRangeException.
		// CreateDirectory does nothing when the folder already exists, so reruns overwrite the
		// PNGs in place.
		Directory.CreateDirectory(args[0]);
		AppData apdat = new AppData();
		// 400 wide by 240 high, which is wider than the 240x240 layout; Shot draws onto a 400x240
		// image to match.
		apdat.view_ = new surface.GameView(400, 240);
		apdat.circuitData_ = new CircuitData[] {
			new CircuitData { name_ = "サンセット", icon_ = 0, road_ = 0, bestTime_ = 8345, course_ = 0, hint_ = "長い直線の後に急なヘアピンが続くコースです" },
			new CircuitData { name_ = "デザート", icon_ = 1, road_ = 1, bestTime_ = 9120, course_ = 1 },
			new CircuitData { name_ = "スノーヒル", icon_ = 2, road_ = 2, bestTime_ = 10230, course_ = 1 } };
		// One {image, sx, sy, w, h} row per course. The circuits' course_ values 0 and 1 index
		// these rows, so the second and third circuits share course 1.
		apdat.mapInfo_ = new int[][] { new int[] { 0, 0, 0, 48, 40 }, new int[] { 0, 0, 0, 40, 44 } };
		// Entry 0 is a single race (type 0) with one round and highRank_ 1. Entry 1 is a grand
		// prix (type 1) with six rounds and keeps the default highRank_ of -1. Prizes are in units
		// of 10,000 yen.
		apdat.entryData_ = new EntryData[] {
			new EntryData { id_ = 0, type_ = 0, name_ = "ルーキーカップ", circuits_ = new int[][] { new int[] { 0 } }, level_ = 3, entries_ = 8, entryCount_ = 4, championCount_ = 1, trophy_ = 1, highRank_ = 1, new_ = true, prize_ = new int[] { 1200, 600, 300 } },
			new EntryData { id_ = 1, type_ = 1, name_ = "ワールドGP", circuits_ = new int[][] { new int[] { 0 }, new int[] { 1 }, new int[] { 2 }, new int[] { 1 }, new int[] { 0 }, new int[] { 2 } }, level_ = 6, entries_ = 12, entryCount_ = 2, prize_ = new int[] { 5000, 2500, 1000 } } };
		// Three characters, for the indexes that the group uses: driver 0 and mechanics 1 and 2.
		apdat.characters_ = new CharaData[] { new CharaData(), new CharaData(), new CharaData() };
		apdat.teamData_ = new TeamData[] { new TeamData { color_ = 1 } };
		apdat.carData_ = new CarData[] { new CarData { name_ = "ラピッド", level_ = 2, levelMax_ = 5, tuneBonus_ = 1, highRecord_ = new int[] { 0, 82, 0 }, status_ = new int[][] { new int[] { 120, 80, 70 } } } };
		apdat.partsData_ = new PartsData[] {
			new PartsData { name_ = "エンジン", level_ = 1, levelMax_ = 3, type_ = 0, tuneBonus_ = new int[][] { new int[] { 1, 0, 2 } }, tuneCount_ = 1 },
			new PartsData { name_ = "タイヤ", level_ = 3, levelMax_ = 3, type_ = 1 },
			new PartsData { name_ = "ボディ", level_ = 2, levelMax_ = 4, type_ = 2 } };
		// One parts id per slot, pointing at partsData_ entries 0, 1 and 2. data_ shares the
		// CarData object that carData_[0] holds.
		Car car = new Car { name_ = "ラピッド", color_ = 1, parts_ = new int[][] { new int[] { 0 }, new int[] { 1 }, new int[] { 2 } }, data_ = apdat.carData_[0] };
		apdat.garage_ = new Car[] { car };
		Group group = new Group { car_ = car, driver_ = 0 };
		// Mechanics are boxed in JInteger, because Group.GetMainTalkChara casts the Vector's
		// elements back to JInteger.
		group.mechanic_.Add(new JInteger(1));
		group.mechanic_.Add(new JInteger(2));
		apdat.groups_ = new Group[] { group };
		// The money, in units of 10,000 yen. At 400 it is below the 500 and 800 costs in
		// TEAMCOLOR_COST and at or above the others.
		apdat.save_.lngs[0] = 400;
		apdat.formMan_.Add(new FormBase { id_ = 1 });
		// This reserves slot 1 for Shot, which assigns formMan_[1]. Without the null entry, that
		// assignment would throw ArgumentOutOfRangeException, because a List indexer cannot
		// append.
		apdat.formMan_.Add(null);

		// Rows of {index, before, after}: 50→54 is a gain, 40→38 a loss and 30→30 unchanged. The
		// test TuneUpShowsGainAndLossFromFrame24 draws gains in blue and losses in red.
		int[][] tune = { new int[] { 0, 50, 54 }, new int[] { 2, 40, 38 }, new int[] { 3, 30, 30 } };
		// Entry 0 is a single race, so RaceEntryDrawsTheRoundTableOfAGrandPrixOnly expects no
		// round table here.
		Shot(apdat, args[0], "race", 39, f => { f.list1_ = new int[] { 0 }; });
		Shot(apdat, args[0], "grandprix", 40, f => { f.list1_ = new int[] { 1, 0 }; });
		// With an empty list1_, the test draws neither of the round-table line colours.
		Shot(apdat, args[0], "race-none", 39, f => { f.list1_ = new int[0]; });
		// Compared with the car's statuses {120, 80, 70}: 126 is a gain, 78 a loss and 70
		// unchanged. select_ 3 is the state in which the test sees gain and loss drawn.
		Shot(apdat, args[0], "developed-machine", SubForm.TYPE_DEVELOPED_MACHINE, f => { f.list1_ = new int[] { 126, 78, 70 }; f.list3_ = new int[] { 270, 274 }; f.select_ = 3; });
		Shot(apdat, args[0], "developed-parts", SubForm.TYPE_DEVELOPED_PARTS, f => { f.list1_ = new int[] { 104, 97, 100 }; f.list4_ = new int[] { 0, 1, 2 }; f.list3_ = new int[] { 0, 1 }; f.select_ = 3; });
		Shot(apdat, args[0], "tuneup-parts", SubForm.TYPE_TUNEUPD_PARTS, f => { f.qlist1_ = tune; });
		Shot(apdat, args[0], "tuneup-machine", SubForm.TYPE_TUNEUPD_MACHINE, f => { f.qlist1_ = new int[][] { new int[] { 0, 120, 126 }, new int[] { 1, 80, 78 } }; });
		// Each Vector holds one element: an int[] in ary1_ and the int[][] tune table in ary2_.
		Shot(apdat, args[0], "levelup", SubForm.TYPE_LEVELUP_MACHINE_PARTS, f => { f.ary1_ = new Vector { new int[] { 1, 0 } }; f.ary2_ = new Vector { tune }; f.arg1_ = 1; });
		Shot(apdat, args[0], "analysis", SubForm.TYPE_ANALYSIS, f => { f.list1_ = new int[] { 1 }; f.value1_ = 120; });
		// page_ 4 picks the colour costing 500, which is above the 400 money, so the cost is shown
		// in red, as PaintShowsACostOverTheMoneyInRed checks.
		Shot(apdat, args[0], "paint", SubForm.TYPE_PAINT, f => { f.list1_ = new int[] { 0, 1, 2, 3, 4, 5 }; f.page_ = 4; });
	}

	// Opens the window as the game would, at the end of its animation, and draws one frame into dir/name.png.
	static void Shot(AppData apdat, string dir, string name, int type, Action<SubForm> set)
	{
		// Each shot gets a new SubForm, but every shot shares the same AppData, so slot 1 of
		// formMan_ is overwritten each time.
		SubForm form = new SubForm(apdat, type);
		form.list2_ = new int[3];
		form.eventIds_ = new int[] { 0 };
		form.resEvents_ = new Resource[] { new Resource(5) };
		form.imgCircuits_ = new Image[] { new Image(64, 64), new Image(64, 64) };
		// Frame 80 is past frame 24, from which the tune-up test sees results drawn.
		form.frame_ = 80;
		form.mode_ = 1;
		set(form);
		// Being the last form makes this one the top form, so AppData.IsTopForm is true for it.
		// The analysis window is drawn only in that case.
		apdat.formMan_[1] = form;
		Image img = new Image(400, 240);
		Graphics g = new Graphics(img);
		// A new Image is erased to transparent, so this paints an opaque backdrop under the
		// windows.
		g.canvas_.Clear(new SKColor(40, 60, 80));
		// touches_ is static and persists across Shot calls. Each enabled DrawCommand adds to it,
		// so it is cleared to hold only this frame's touches.
		surface.GameView.touches_.Clear();
		// The forms are drawn bottom first, so the SubForm paints over the id-1 FormBase, whose
		// Draw draws nothing.
		foreach (FormBase f in apdat.formMan_)
		{
			f.Draw(g);
		}
		// The using block disposes the encoded data after it is written.
		using (SKData png = img.bitmap_.Encode(SKEncodedImageFormat.Png, 100))
		{
			File.WriteAllBytes(Path.Combine(dir, name + ".png"), png.ToArray());
		}
		Console.WriteLine(name + ".png");
	}
}
