/*
 * Draws a paged entry window for the event that list1_ selects at index page_, when type_ is 39 or
 * 40; any other type goes to _draw3. An entry whose type_ is 1 gets a taller window, its own title
 * and a table of rounds. Other entries get one circuit's prize, record, road surface, best time,
 * map and an optional hint. With no entry, a centred two-line message replaces the details and no
 * command is drawn.
 */
namespace form{
	using data;
	using main;
	using kairo.unity.ui;

	public partial class SubForm: MyFormBase{
		private void _draw2(Graphics g){
			if (type_ == 39 || type_ == 40){
				data.EntryData entry = null;
				// A page_ equal to or past list1_.Length leaves entry null, which later picks the
				// message-only layout.
				if (page_ < list1_.Length){
					entry = apdat_.entryData_[list1_[page_]];
				}
				bool isGrandPrix = false;
				if (entry != null && entry.type_ == 1){
					isGrandPrix = true;
				}
				// A grand prix with six circuits needs 186 + 8 + 16 = 210 pixels of height.
				int height = 186;
				if (isGrandPrix){
					height += 8;
					// Grand prix events with six or more rounds get 16 extra pixels of height. The
					// round table's check below must use the same threshold, or the table will not
					// fit the box.
					if (entry.circuits_.Length >= 6){
						height += 16;
					}
				}
				string title = "ﾚｰｽ ｴﾝﾄﾘｰ";
				if (isGrandPrix){
					title = "ｸﾞﾗﾝﾌﾟﾘ ｴﾝﾄﾘｰ";
				}
				// The returned array holds the box edges, read through the WNDRET_ indices, and
				// every later position is derived from it.
				int[] rect = DrawWindow(g, 218, height, title, 8, 30, 21, TITLE_WIDTH, WNDFLAG_BOX, page_, list1_.Length);
				int left = rect[WNDRET_BOX_LEFT] + 10;
				int top = GetBoxHeaderY(rect[WNDRET_BOX_TOP]);
				if (entry != null){
					// Only highRank_ 0 to 2 draws an icon. The frame is trophy_ * 3 + highRank_,
					// so trophy 2 with rank 1 uses frame 7.
					if (entry.highRank_ != -1 && entry.highRank_ <= 2){
						int iconStatusId = entry.trophy_ * 3 + entry.highRank_;
						int[] cSpr = apdat_.resCom_.seb[40].GetSprite(iconStatusId, 0);
						int posY = top + 12;
						// A cSpr[5] below 12 lifts the icon by half the shortfall; 8 gives top +
						// 10. Above 23 it drops by the excess; 27 gives top + 16.
						if (cSpr[5] < 12){
							posY -= (12 - cSpr[5]) / 2;
						}
						if (cSpr[5] > 23){
							posY +=(cSpr[5] - 23);
						}
						apdat_.resCom_.DrawSeb(g, rect[WNDRET_BOX_LEFT] + 7, posY, 40, iconStatusId);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString(entry.name_, 120f, (float)top, 2);
				}
				if (entry != null && entry.new_){
					apdat_.resCom_.DrawSeb(g, rect[WNDRET_BOX_LEFT], rect[WNDRET_BOX_TOP] - 1, 16);
					// Each call that draws a new entry adds one to its counter in list2_.
					list2_[entry.id_]++;
				}
				// Resets the cursor under the name row for the detail rows.
				top = rect[WNDRET_BOX_TOP] + 8;
				if (entry == null){
					// Middle of the box; the two lines sit at dy - 14 and dy + 2.
					int dy = rect[WNDRET_BOX_TOP] + (rect[WNDRET_BOX_BOTTOM] - rect[WNDRET_BOX_TOP]) / 2;
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("エントリー出来る大会は", 120f, (float)(dy - 14), 2);
					g.DrawString("開催されていません", 120f, (float)(dy - 14 + 16), 2);
				}else{
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					g.DrawString("ﾚﾍﾞﾙ", left, top);
					int px = 57 + (MyFormBase.En()?2:0);
					// Slot i is full when i * 2 < level_ - 1 and half when equal. Level 3 draws
					// full, half, empty, empty; level 4 draws full, full, empty, empty. Each slot
					// draws the empty frame first and overlays frame lv.
					for (int i = 0; i < 4; i++){
						int lv = 0;
						if (i * 2 == entry.level_ - 1){
							lv = 1;
						}else if (i * 2 < entry.level_ - 1){
							lv = 2;
						}
						apdat_.resRoom_.DrawSeb(g, (float)px, (float)(top - 1), 22, 0);
						apdat_.resRoom_.DrawSeb(g, (float)px, (float)(top - 1), 22, lv);
						px += 17;
					}
					if (isGrandPrix){
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString("参加", 135f, (float)top);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(MyFormBase.LT("<0> ﾁｰﾑ", (long)entry.entries_), (float)(rect[WNDRET_BOX_RIGHT] - 10), (float)top, 4);
						top = top + 18;
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString("優勝", left, top);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(MyFormBase.YEN("万", (long)entry.GetPrize(0)), 125f, (float)top, 4);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString("挑戦", 135f, (float)top);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(MyFormBase.LT("<0>回", (long)entry.entryCount_), (float)(rect[WNDRET_BOX_RIGHT] - 10), (float)top, 4);
						// The table starts 99 pixels above the box bottom, or 83 with fewer than
						// six rounds, matching the height chosen earlier.
						top = rect[WNDRET_BOX_BOTTOM] - 70;
						top = top - 29;
						if (entry.circuits_.Length < 6){
							top = top + 16;
						}
						int circuitLeft = rect[WNDRET_BOX_LEFT] + 10;
						int btl4 = rect[WNDRET_BOX_LEFT] + 30;
						int itl4 = rect[WNDRET_BOX_RIGHT] - 85;
						int circuitRight = rect[WNDRET_BOX_RIGHT] - 10;
						int num = entry.circuits_.Length;
						// The size is saved because English shrinks it to 10 for the table; it is
						// restored after the rows.
						Font subFont = g.GetFont(null);
						int currFontSize = subFont.GetSize();
						if (MyFormBase.En()){
							Lib.SetFontSize(g, subFont, 10);
						}
						// Rows read circuits from scrollValue_ on. With scrollValue_ 2 and five
						// circuits, rows show R3 to R5 and the last two stay blank, while the grid
						// still covers five rows.
						for (int j = 0; j < num; j++){
							int y = top + 16 * j;
							int crNo = scrollValue_ + j;
							if (entry.circuits_.Length <= crNo){
								continue;
							}
							// The first element of each circuits_ item indexes circuitData_.
							data.CircuitData crCurr = apdat_.circuitData_[entry.circuits_[crNo][0]];
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							g.DrawString("R" + (crNo + 1), (float)(circuitLeft + 5), (float)y);
							apdat_.resCom_.DrawSeb(g, btl4 + 5, y, 32, crCurr.icon_, 0);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							g.DrawString(crCurr.name_, (float)(btl4 + 25), (float)y);
							// Road names start at index 11 of STATUSNAME.
							string st = data.CarData.STATUSNAME[11 + crCurr.road_];
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							g.DrawString(st, (float)(itl4 + (circuitRight - itl4) / 2), (float)y, 2);
						}
						Lib.SetFontSize(g, subFont, currFontSize);
						g.SetColor(Graphics.GetColorOfRGB(200, 200, 200));
						// Draws num + 1 rules 16 pixels apart, each 3 pixels above its row, then
						// four column edges spanning the same height.
						for (int k = 0; k < num + 1; k++){
							int gy = top + 16 * k - 3;
							g.DrawLine((float)(rect[WNDRET_BOX_LEFT] + 10), (float)gy, (float)(rect[WNDRET_BOX_RIGHT] - 10), (float)gy, 1f);
						}
						g.DrawLine(circuitLeft, top - 3, circuitLeft, top + 16 * num - 3, 1f);
						g.DrawLine(btl4, top - 3, btl4, top + 16 * num - 3, 1f);
						g.DrawLine(itl4, top - 3, itl4, top + 16 * num - 3, 1f);
						g.DrawLine(circuitRight, top - 3, circuitRight, top + 16 * num - 3, 1f);
					}else{
						// Non-grand-prix layout shows only the first circuit.
						data.CircuitData circuit = apdat_.circuitData_[entry.circuits_[0][0]];
						int left4 = 130;
						top = top + 18;
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString("優勝", left, top);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(MyFormBase.YEN("万", (long)entry.GetPrize(0)), (float)(left4 - 5), (float)top, 4);
						top = top + 18;
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString("成績", left, top);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// The tab-separated string fills the two placeholders with entryCount_ and
						// championCount_.
						g.DrawString(MyFormBase.LT("<0>戦<1>勝", (long)entry.entryCount_ + "\t" + entry.championCount_), (float)(left4 - 5), (float)top, 4);
						top = top + 18;
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString("路面", left, top);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(data.CarData.STATUSNAME[11 + circuit.road_], (float)(left4 - 5), (float)top, 4);
						apdat_.resCom_.DrawSeb(g, left4 + 5 + 5, rect[WNDRET_BOX_TOP] + 5 + 3, 64);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(apdat_.GetTimeString(circuit.bestTime_), (float)(rect[WNDRET_BOX_RIGHT] - 10), (float)(rect[WNDRET_BOX_TOP] + 5), 4);
						int gw = 55;
						int gh = 48;
						// Centres a ri[3] by ri[4] area from the circuit image inside a 55 by 48
						// cell in the right column.
						px = left4 + (rect[WNDRET_BOX_RIGHT] - left4) / 2 - gw / 2;
						int gy = rect[WNDRET_BOX_TOP] + 19;
						kairo.unity.ui.Image gi = imgCircuits_[page_];
						int[] ri = apdat_.mapInfo_[circuit.course_];
						g.DrawImage(gi, (float)(px + (gw - ri[3]) / 2), (float)(gy + (gh - ri[4]) / 2), ri[1], ri[2], ri[3], ri[4]);
						apdat_.resCom_.DrawSeb(g, left4 + 2, top + 16 - 12, 32, apdat_.circuitData_[entry.circuits_[0][0]].icon_);
						top = top + 16;
						g.SetColor(Graphics.GetColorOfRGB(153, 153, 153));
						g.DrawLine((float)(rect[WNDRET_BOX_LEFT] + 2), (float)top, (float)(rect[WNDRET_BOX_RIGHT] - 3), (float)top, 1f);
						g.DrawLine((float)left4, (float)(rect[WNDRET_BOX_TOP] + 2), (float)left4, (float)top, 1f);
						// The hint and animated character appear only for a single-circuit entry.
						// loopCounter_ modulo the sprite's frame count picks the frame.
						if (entry.circuits_.Length == 1){
							top = rect[WNDRET_BOX_BOTTOM] - 35;
							int ht = rect[WNDRET_BOX_LEFT] + 40;
							TextLayout.Draw(g, circuit.hint_, (float)ht, (float)top, (float)(rect[WNDRET_BOX_RIGHT] - 10 - ht), 28f, Graphics.GetColorOfRGB(60, 100, 200), 4, 0);
							apdat_.DrawResident(g, rect[WNDRET_BOX_LEFT] + 20, top + 16 + 12, 2, loopCounter_ % apdat_.resResident_.seb[2].GetMaxFrame(), apdat_.characters_[0].talk_);
						}
					}
					// The command sits in the footer and is skipped when no entry exists.
					top = GetBoxFooterY(rect[WNDRET_BOX_BOTTOM]);
					DrawCommand(g, "エントリーする", 120, top, 2, true, 10, true, AppData.GetTouchCommandClick());
				}
			}else{
				_draw3(g);
			}
		}
	}
}
