/*
 * Draws the modal result windows for one SubForm, picking the layout from type_: development
 * results for a machine or parts, tune-up and level-up results, car analysis, and the paint
 * picker; any other type is passed on to _draw6. Each window is rebuilt from fields on every call,
 * and frame_, select_ and the per-row counters in list2_ drive the animation stages. select_
 * decides how many result rows are revealed, and list2_ advances by one for each revealed row on
 * each draw. Every branch except paint returns before drawing anything when this form is not the
 * top form, so it then registers no touch area.
 */
using game;
using main;
using java.lang;
using java.util;
using data;
using kairo.unity.ui;
using kairo.unity.graph;
using kairo.unity.surface;


namespace form
{
	public partial class SubForm : MyFormBase
	{
		void _draw5(Graphics g)
		{
			// Both development types share this layout. The machine version lists three status
			// rows and the parts version lists one row per entry in list4_.
			if (type_ == TYPE_DEVELOPED_MACHINE || type_ == TYPE_DEVELOPED_PARTS) {
				
				if (!apdat_.IsTopForm(this)) {
					return;
				}
				
				// 座標計算
				Group group = apdat_.groups_[arg1_];
				Car car = group.car_;
				CarData carData = car.GetData();
				string title = "マシンの開発結果";
				if (type_ == TYPE_DEVELOPED_PARTS) {
					title = "パーツの組み込み結果";
				}
				
				// Window height starts at 170. Parts add 20, plus 16 more when list4_ has four or
				// more entries, so four parts give 206. A machine adds 20, giving 190.
				int h = 170;
				if (type_ == TYPE_DEVELOPED_PARTS) {
					h += 20;
					if (list4_.Length >= 4)
						h += 16;
				}
				if (type_ == TYPE_DEVELOPED_MACHINE)
					h += 20;
					
				int[] v = DrawWindow(g, 203, h, title, 8, 8, 8, TITLE_WIDTH_WIDE, WNDFLAG_BOX);

				// イベント絵
				int eventIndex = eventIds_[page_];
				// page_ selects the event picture through eventIds_, so page_ must be a valid
				// index into eventIds_.
				resEvents_[eventIndex].seb[0].DrawFrame(g, (float) (v[WNDRET_BOX_LEFT] + 4), (float) (v[WNDRET_BOX_TOP] + 4), resEvents_[eventIndex].img, 0, -1);

				// ストリップ
				int y = v[WNDRET_BOX_TOP] + 4 + EVENT_PICTURE_HEIGHT;
				int bodyFrame = 0;
				// The car body animates only after every row is revealed (select_ >=
				// list1_.Length) and list3_[0] exceeds list3_[1]. Otherwise it stays on frame 0.
				if (select_ >= list1_.Length && list3_[0] > list3_[1]) {
					bodyFrame = frame_;
				}
				resEvents_[eventIndex].DrawSeb(g, 120f, (float)(y - 39), 1);
				apdat_.DrawCar(g, 120, y - 39 + 24, car.GetData(), 4, car.color_, -1, bodyFrame);
				if (group.GetMemberNum() == 0) {
					int anime = 2;
					if (select_ >= list1_.Length && list3_[0] < list3_[1]) {
						anime = 4;
					}
					resEvents_[eventIndex].DrawSeb(g, 60f, (float)(y - 1), anime, frame_ % resEvents_[eventIndex].seb[anime].GetMaxFrame());
					resEvents_[eventIndex].DrawSeb(g, 180f, (float)(y - 1), anime, frame_ % resEvents_[eventIndex].seb[anime].GetMaxFrame());
				} else {
					int memberNum = group.GetMemberNum();
					// Without a driver, every member is a mechanic and numbering starts at slot 1,
					// leaving slot 0 empty. With a driver, the driver takes slot 0 and is drawn 5
					// pixels higher.
					int firstSlot = 0;
					if (group.driver_ == -1)
						firstSlot = 1;
					// Horizontal offsets from the car's centre at x 120, spreading outward left
					// and right. firstSlot plus memberNum must not exceed these seven entries.
					int[] mxs = new int[]{ 23, -47, 47, -62, 62, -77, 77 };
					for (int i = 0; i < memberNum; i++) {
						int index = -1;
						int memberY = y - 1;
						if (group.driver_ == -1) {
							// With no driver, loop index i maps straight to mechanic i. With a
							// driver, mechanics are read at i - 1 because i == 0 is the driver.
							index = (group.mechanic_.ElementAt(i) as JInteger).IntValue();
						} else {
							if (i == 0) {
								index = group.driver_;
								memberY -= 5;
							} else {
								index = (group.mechanic_.ElementAt(i - 1) as JInteger).IntValue();
							}
						}
						int slot = firstSlot + i;
						int anime = 3;
						if (select_ >= list1_.Length && list3_[0] < list3_[1]) {
							anime = 4;
						}
						// The frame counter is shifted by the animation's BODY_PARAMS value minus
						// 4 before GetBodyFrame maps it to a pose.
						bodyFrame = frame_ + AppData.BODY_PARAMS[anime][1] - 4;
						apdat_.DrawHuman(g, 120 + mxs[slot], memberY, anime, apdat_.GetBodyFrame(anime, bodyFrame), index, 0, -1, apdat_.teamData_[0].color_);
					}
				}
				y += 6;
				if (type_ == TYPE_DEVELOPED_MACHINE) {
					y--;
					// 構成パーツ
					int[] fs = new int[]{ 0, 1, 2 };
					// Index -1 draws the header row, and 0 to 2 draw the three statuses listed in
					// fs. Each row advances y by 3 inside the loop and 13 in the step, 16 in all,
					// which matches the 16-pixel boxes.
					for (int i1 = -1; i1 < fs.Length; i1++, y += 13) {
						g.SetColor(Graphics.GetColorOfRGB(153, 153, 153));
						if (i1 != -1) {
							g.DrawRect(32, y, 36, 16);
						}
						g.DrawRect(68, y, 37, 16);
						g.DrawRect(105, y, 103, 16);
						y += 3;
						if (i1 == -1) {
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							PushFontSize(g, 10);
							g.DrawString("設計", 88, y, 2);
							BackFontSize(g);
							g.DrawString("開発結果", 158, y, 2);
						} else {
							int t = fs[i1];
							// One status name is drawn at font size 10 and the rest at 11.
							PushFontSize(g, CarData.STATUSNAME[t] == "速度" ? 10 : 11);
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							g.DrawString(CarData.STATUSNAME[t], 52, y, 2);
							BackFontSize(g);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							// The left column shows the car's current status for its drive
							// setting, and the right column shows the developed value from list1_.
							g.DrawString(JString.ValueOf(carData.GetStatus(car.drive_, t)), 100f, (float)y, 4);
							int vx = 140;
							apdat_.DrawNumImage(g, 23, (long) list1_[i1], vx, y + 1, 0, 4);
							// The record marker appears only when a positive highRecord_ is beaten
							// by the new value. A highRecord_ of zero or below never shows it.
							if (carData.highRecord_[i1] > 0 && carData.highRecord_[i1] < list1_[i1]) {
								apdat_.resCom_.DrawSeb(g, 201f, y + 2, SEB_RECORD);
							}
							// Only rows below select_ show a difference. For example, a current
							// value of 50 and a developed value of 57 give diff 7, drawn in blue
							// as "+7" with arrow frame 0 eased downward. A negative diff is drawn
							// in red with frame 1 eased upward, and zero draws nothing.
							if (i1 < select_) {
								int diff = list1_[i1] - carData.GetStatus(car.drive_, t);
								if (diff == 0) {
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
								} else if (diff > 0) {
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
								} else {
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
								}
								if (diff > 0) {
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
									g.DrawString("+" + diff, vx + 5, (float) y);
									apdat_.resCom_.DrawSeb(g, vx + 35 + 5, (float) (y - 1 + Graph.Easing(3, 0, 5, list2_[i1], 80)), 51, 0);
								} else if (diff < 0) {
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
									g.DrawString(diff.ToString(), vx + 5, (float) y);
									apdat_.resCom_.DrawSeb(g, vx + 35, (float) (y - 1 - Graph.Easing(3, 0, 5, list2_[i1], 80)), 51, 1);
								}
								// Each revealed row's counter advances once per draw and feeds the
								// arrow easing, so list2_ needs at least as many entries as
								// list1_.
								list2_[i1]++;
							}
						}
					}
				} else {
					// パーツ
					for (int i2 = -1; i2 < AppData.ClampMin(3, list4_.Length); i2++, y += 13) {
						g.SetColor(Graphics.GetColorOfRGB(153, 153, 153));
						if (i2 != -1) {
							g.DrawRect(32, y, 79, 16);
						}
						g.DrawRect(111, y, 97, 16);
						y += 3;
						if (i2 == -1) {
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							g.DrawString("性能発揮率", 161, y, 2);
						} else if (i2 < list4_.Length) {
							// list4_ holds indices into car.parts_, and element 0 of each part
							// entry indexes apdat_.partsData_.
							int[] pt = car.parts_[list4_[i2]];
							PartsData partsData = apdat_.partsData_[pt[0]];
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							g.DrawString(partsData.GetName(), 73, y, 2);
							int vx = 145;
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							// The parts value is a percentage, and its difference is measured
							// against 100. For example, 108 shows "+8" in blue and 95 shows "-5"
							// in red.
							g.DrawString(JString.ValueOf(list1_[i2]) + "%", (float) vx, (float) y, 4);
							if (partsData.highRecord_ > 0 && partsData.highRecord_ < list1_[i2]) {
								apdat_.resCom_.DrawSeb(g, 201f, y + 2, SEB_RECORD);
							}
							if (i2 < select_) {
								int diff = list1_[i2] - 100;
								if (diff == 0) {
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
								} else if (diff > 0) {
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
								} else {
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
								}
								if (diff > 0) {
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
									g.DrawString("+" + diff, vx + 5, (float) y);
									apdat_.resCom_.DrawSeb(g, vx + 28 + 5, (float) (y - 1 + Graph.Easing(3, 0, 5, list2_[i2], 80)), 51, 0);
								} else if (diff < 0) {
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
									g.DrawString(diff.ToString(), vx + 5, (float) y);
									apdat_.resCom_.DrawSeb(g, vx + 28, (float) (y - 1 - Graph.Easing(3, 0, 5, list2_[i2], 80)), 51, 1);
								}
								list2_[i2]++;
							}
						}
					}
				}
				// ok
				if (select_ >= list1_.Length) {
					// The OK marker appears only once select_ has revealed every row.
					apdat_.resCom_.seb[4].Draw(g, 203, v[WNDRET_BOX_BOTTOM] + 3, apdat_.resCom_.img, -1);
				}
				
				surface.GameView.AddTouch(4);
			
			} else if (type_ == TYPE_TUNEUPD_PARTS || type_ == TYPE_TUNEUPD_MACHINE || type_ == TYPE_LEVELUP_MACHINE_PARTS) {
				if (!apdat_.IsTopForm(this)) {
					return;
				}
				CarData carData = null;
				PartsData partsData = null;
				string title = "";
				int[][] q = null;
				int color = apdat_.teamData_[0].color_;
				int chara;
				// For a level-up, the first int[] in ary1_ describes the target. When element 0 is
				// 0 it is a car, with element 1 indexing carData_ and element 2 giving the paint
				// colour; otherwise element 1 indexes partsData_. The rows come from ary2_.
				if (type_ == TYPE_LEVELUP_MACHINE_PARTS) {
					int[] vs = ary1_.FirstElement() as int[];
					chara = arg1_;
					if (vs[0] == 0) {
						carData = apdat_.carData_[vs[1]];
						color = vs[2];
					} else {
						partsData = apdat_.partsData_[vs[1]];
					}
					title = "レベルアップ";
					q = ary2_.FirstElement() as int[][];
				} else {
					// For a tune-up, the talking character comes from the group at arg1_, arg2_
					// indexes the tuned car or parts data, and the rows come from qlist1_.
					chara = apdat_.groups_[arg1_].GetMainTalkChara();
					if (type_ == TYPE_TUNEUPD_PARTS) {
						partsData = apdat_.partsData_[arg2_];
					} else {
						carData = apdat_.carData_[arg2_];
					}
					if (partsData != null) {
						title = "パーツの改良結果";
					} else {
						title = "車種の改良結果";
					}
					q = qlist1_;
				}
				
				int[] v = DrawWindow(g, 203, 186, title, 8, 24, 21, TITLE_WIDTH_WIDE, WNDFLAG_BOX);
				int y = GetBoxHeaderY(v[WNDRET_BOX_TOP]);
				
				// タイトル名
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (partsData != null) {
					g.DrawString(partsData.GetName(partsData.level_), 120, y, 2);
				} else if (carData != null) {
					g.DrawString(carData.GetName(carData.level_), 120, y, 2);
				}

				// イベント絵
				int eventIndex = eventIds_[page_];
				resEvents_[eventIndex].seb[0].DrawFrame(g, (float) (v[WNDRET_BOX_LEFT] + 4), (float) (v[WNDRET_BOX_TOP] + 4), resEvents_[eventIndex].img, 0, -1);
				
				// ストリップ
				int dy = v[WNDRET_BOX_TOP] + 4 + EVENT_PICTURE_HEIGHT;
				int bodyFrame = 0;
				resEvents_[eventIndex].DrawSeb(g, 120f, (float)(dy - 39), 1);
				if (carData != null) {
					apdat_.DrawCar(g, 120, dy - 39 + 24, carData, 4, color, -1, bodyFrame);
				} else if (partsData != null) {
					resEvents_[eventIndex].DrawSeb(g, 120f, (float)(dy - 39 + 24), 3);
					apdat_.resCom_.DrawSeb(g, 112f, (float)(dy - 39 + 24 - 13 + partsData.GetPartsType().offset_ / 2), 8, partsData.GetTypeIcon(), 1);
				}
				int memberX = 133;
				int memberY = dy - 10;
				int anime = 14;
				// Before FRAME_CHEER the character alternates between frames 6 and 7 at the pace
				// set by BODY_PARAMS[14][1]. Exactly at FRAME_CHEER it holds frame 0 of animation
				// 10, and after that animation 10 plays.
				if (frame_ < FRAME_CHEER) {
					bodyFrame = 6 + frame_ / AppData.BODY_PARAMS[14][1] % 2;
				} else if (frame_ > FRAME_CHEER) {
					anime = 10;
					bodyFrame = apdat_.GetBodyFrame(10, frame_ - FRAME_CHEER);
				} else {
					anime = 10;
					bodyFrame = 0;
				}
				apdat_.DrawHuman(g, memberX, memberY, anime, bodyFrame, chara, 0, -1, apdat_.teamData_[0].color_);
				if (type_ == TYPE_LEVELUP_MACHINE_PARTS) {
					// The level-up badge starts at frame 40 and is eased upward from the car.
					if (frame_ >= 40) {
						bodyFrame = frame_ - 40;
						apdat_.resCom_.DrawSeb(g, 120, dy - 30 - Graph.Easing(0, 25, 10, bodyFrame, 90), SEB_LEVELUP);
					}
				}
				// From frame 24 the effect advances one frame every two draws and disappears after
				// its last frame.
				if (frame_ >= 24) {
					bodyFrame = (frame_ - 24) / 2;
					if (bodyFrame < apdat_.resRoom_.seb[32].GetMaxFrame()) {
						apdat_.resRoom_.DrawSeb(g, 120f, (float)(dy - 22), 32, bodyFrame);
					}
				}
				
				// 文章
				y = dy + 7;
				if (q != null) {
					// Car rows always use two columns. Parts use up to three columns, but four
					// entries use two so they form a 2x2 grid, and three or fewer entries are
					// moved down 6 pixels.
					int column = 2;
					if (partsData != null) {
						column = AppData.ClampMax(q.Length, 3);
						if (q.Length == 4)
							column = 2;
						if (q.Length <= 3)
							y += 6;
					}
					for (int i = 0; i < q.Length; i++) {
						int[] areaX = null;
						if (partsData != null) {
							// areaX[0] is the left edge where the name goes, and areaX[1] is where
							// the right-aligned value goes. Parts use a wider area than cars.
							areaX = apdat_.GetEvenlyDivisionArea(v[WNDRET_BOX_LEFT] + 7, v[WNDRET_BOX_RIGHT] - 7, 5, i % column, column);
						} else if (carData != null) {
							areaX = apdat_.GetEvenlyDivisionArea(v[WNDRET_BOX_LEFT] + 30, v[WNDRET_BOX_RIGHT] - 30, 10, i % column, column);
						}
						int y2 = y + i / column * 17;
						if (partsData != null) {
							// With five or more parts rows, the entry in the last column of the
							// first line is pushed down one line. For example, five entries end up
							// as two on the first line and three on the second.
							if (i == column - 1) {
								if (q.Length >= 5) {
									y2 += 17;
								}
							}
						}
						string name = "";
						if (partsData != null) {
							// Each q row holds a status index, the old value and the new value, in
							// that order.
							name = PartsData.PERNAMES[q[i][0]];
						} else if (carData != null) {
							name = CarData.STATUSNAME2[CarData.TUNESTATUS[q[i][0]]];
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString(name, (float) areaX[0], (float) y2);
						// Counted from frame 24, an unchanged value appears only after 39 frames.
						// A changed value blinks its difference during frames 0–9 and 21–39, then
						// from frame 41 the new value slides up into a 12-pixel clip.
						if (frame_ >= 24) {
							bodyFrame = frame_ - 24;
							int diff = q[i][2] - q[i][1];
							if (diff == 0) {
								if (bodyFrame > 39) {
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
									g.DrawString(JString.ValueOf(q[i][2]), (float) areaX[1], (float) y2, 4);
								}
							} else {
								if (bodyFrame < 10 || (bodyFrame > 20 && bodyFrame < 40)) {
									if (diff < 0) {
										g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
										g.DrawString(JString.ValueOf(diff), (float) areaX[1], (float) y2, 4);
									} else if (diff > 0) {
										g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
										g.DrawString("+" + diff, (float) areaX[1], (float) y2, 4);
									}
								}
								if (bodyFrame > 40) {
									// Every ClipRect pushed here is matched by the PopClip below,
									// in the same iteration.
									g.ClipRect(0f, (float) y2, 240f, 12f, true);
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
									if (diff < 0) {
										g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
									} else if (diff > 0) {
										g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
									}
									g.DrawString(JString.ValueOf(q[i][2]), (float) areaX[1], (float) (y2 + Graph.Easing(12, 0, 12, bodyFrame - 40, 0)), 4);
									g.PopClip();
								}
							}
						}
					}
					
					y = GetBoxFooterY(v[WNDRET_BOX_BOTTOM]);
					
					// ok
					if (mode_ == 1) {
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (type_ == TYPE_TUNEUPD_PARTS) {
							int total = 0;
							// The bonus row read is at tuneCount_ - 1, so tuneCount_ must be at
							// least 1 here. Any positive total selects the stronger message.
							for (int j = 0; j < partsData.tuneBonus_[partsData.tuneCount_ - 1].Length; j++) {
								total += partsData.tuneBonus_[partsData.tuneCount_ - 1][j];
							}
							if (total > 0) {
								g.DrawString("性能が大きく向上しました!!", 120, y, 2);
							} else {
								g.DrawString("性能が向上しました!!", 120, y, 2);
							}
						} else if (type_ == TYPE_TUNEUPD_MACHINE) {
							if (carData.tuneBonus_ > 0) {
								// arg3_ picks which tuned status is named in the message.
								g.DrawString(LT("<0>が大きく向上しました!!", LT(CarData.STATUSNAME2[CarData.TUNESTATUS[arg3_]])), 120, y, 2);
							} else {
								g.DrawString(LT("<0>が向上しました!!", LT(CarData.STATUSNAME2[CarData.TUNESTATUS[arg3_]])), 120, y, 2);
							}
						} else if (type_ == TYPE_LEVELUP_MACHINE_PARTS) {
							string s = "";
							bool maxLevel = false;
							if (partsData != null) {
								s = partsData.name_;
								// Reaching or passing levelMax_ replaces the level-up message with
								// the maximum-level message.
								if (partsData.level_ >= partsData.levelMax_)
									maxLevel = true;
							} else {
								s = carData.name_;
								if (carData.level_ >= carData.levelMax_)
									maxLevel = true;
							}
							if (maxLevel) {
								g.DrawString("最大レベルに達しました!!", 120, y, 2);
							} else {
								g.DrawString(LT("<0> がﾚﾍﾞﾙｱｯﾌﾟ!!", LT(s)), 120, y, 2);
							}
						}
						// The OK marker is anchored to the window's bottom-right corner rather
						// than to the box.
						apdat_.resCom_.seb[4].Draw(g, (float) (v[WNDRET_BOX_RIGHT] - 5), (float) (v[WNDRET_BOTTOM] - 5), apdat_.resCom_.img, -1);
					}
				}
				
				surface.GameView.AddTouch(4);

			} else if (type_ == TYPE_ANALYSIS) {
				if (!apdat_.IsTopForm(this)) {
					return;
				}
				// Analysis takes its car from the garage at arg1_, not from a group.
				Car car = apdat_.garage_[arg1_];
				
				int[] v = DrawWindow(g, 203, 186, "車の分解", 8, 24, 8, TITLE_WIDTH_WIDE, WNDFLAG_BOX);
				int y = GetBoxHeaderY(v[WNDRET_BOX_TOP]);
				
				// タイトル名
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				g.DrawString(car.name_, 120, y, 2);
				
				// イベント絵
				int eventIndex = eventIds_[page_];
				resEvents_[eventIndex].seb[0].DrawFrame(g, (float) (v[WNDRET_BOX_LEFT] + 4), (float) (v[WNDRET_BOX_TOP] + 4), resEvents_[eventIndex].img, 0, -1);
				
				// ストリップ
				int dy = v[WNDRET_BOX_TOP] + 4 + EVENT_PICTURE_HEIGHT;
				int bodyFrame = 0;
				resEvents_[eventIndex].DrawSeb(g, 120f, (float)(dy - 39), 1);
				// The car is drawn until FRAME_CAR_BREAKUP. After that, the break-up animation
				// plays at half speed and nothing is drawn once it ends.
				if (frame_ < FRAME_CAR_BREAKUP) {
					apdat_.DrawCar(g, 120, dy - 39 + 24, car.GetData(), 4, car.color_, -1, bodyFrame);
				} else {
					bodyFrame = (frame_ - FRAME_CAR_BREAKUP) / 2;
					if (bodyFrame < apdat_.resCom_.seb[SEB_CAR_BREAKUP].GetMaxFrame()) {
						apdat_.resCom_.DrawSeb(g, 120f, dy - 39 + 24 - 12, SEB_CAR_BREAKUP, bodyFrame);
					}
				}
				// The points bubble rises for its first 7 frames and then settles back, while the
				// number counts up from 0 toward value1_.
				if (frame_ >= FRAME_POINTS) {
					bodyFrame = frame_ - FRAME_POINTS;
					int cy2 = dy - 30;
					if (bodyFrame < 7) {
						cy2 += Graph.Easing(0, -25, 10, 3 + bodyFrame, 80);
					} else {
						cy2 += Graph.Easing(-25, 0, 10, bodyFrame - 7, -80);
					}
					int point = Graph.Easing(0, value1_, 17, bodyFrame, 0);
					apdat_.resCom_.DrawSeb(g, 103, cy2, SEB_POINTS);
					apdat_.DrawNumImage(g, SEB_NUMBER, point, 123, cy2 + 2, 2);
				}
				// Here list1_[0] is the character to draw, and an empty list1_ draws no character.
				if (list1_.Length > 0) {
					int chara = list1_[0];
					int memberX = 133;
					int memberY = dy - 10;
					int bodyMax = 40;
					int anime = 14;
					// For the first 20 frames the character alternates frames 6 and 7 every 5
					// frames. For the next 20 it moves 29 pixels left and alternates 0 and 1, and
					// after that it stands 38 pixels left in animation 10.
					if (frame_ < bodyMax) {
						if (frame_ < bodyMax / 2) {
							bodyFrame = 6 + frame_ / 5 % 2;
						} else {
							memberX -= 29;
							memberY += 4;
							bodyFrame = 0 + frame_ / 5 % 2;
						}
					} else if (frame_ > FRAME_CHEER) {
						anime = 10;
						bodyFrame = apdat_.GetBodyFrame(10, frame_ - FRAME_CHEER);
						memberX -= 38;
						memberY += 6;
					} else {
						anime = 10;
						bodyFrame = 0;
						memberX -= 38;
						memberY += 6;
					}
					apdat_.DrawHuman(g, memberX, memberY, anime, bodyFrame, chara, 8, -1, apdat_.teamData_[0].color_);
				}
				
				// 文章
				y = dy + 14;
				// The text is revealed 3 pixels per frame after FRAME_TEXT, up to 32 pixels.
				// Before FRAME_TEXT the height is zero or negative, so nothing is drawn.
				int textHeight = AppData.ClampMax((frame_ - FRAME_TEXT) * 3, 32);
				if (textHeight > 0) {
					g.SetClip(0f, y, 240f, textHeight);
					TextLayout.Draw(g, LT("", (long) value1_), (float) (v[WNDRET_BOX_LEFT] + 5), (float) y, (float) (v[WNDRET_BOX_RIGHT] - v[WNDRET_BOX_LEFT] - 10), 28, Graphics.GetColorOfRGB(30, 30, 30), 4, 2);
					g.ClearClip();
				}
				// The in-progress text stays over the box until FRAME_ANALYSED.
				if (frame_ < FRAME_ANALYSED) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("分析中…", 120, y + 6, 2);
				}

				y = GetBoxFooterY(v[WNDRET_BOX_BOTTOM]);

				// ok
				if (mode_ == 1) {
					apdat_.resCom_.seb[4].Draw(g, (float) (v[WNDRET_BOX_RIGHT] - 5), (float) (v[WNDRET_BOTTOM] - 5), apdat_.resCom_.img, -1);
				}

				surface.GameView.AddTouch(4);

			} else if (type_ == TYPE_PAINT) {
				
				// Paint skips the top-form check. page_ selects a candidate colour from list1_,
				// and passing page_ with the count lets the window show paging.
				Car car = apdat_.garage_[arg1_];
				
				int[] v = DrawWindow(g, 154, 138, "ペイント", 8, 8, 21, TITLE_WIDTH, WNDFLAG_BOX, page_, list1_.Length);
				
				int y = v[WNDRET_BOX_TOP] + 10;
				// loopCounter_ drives the car animation in this window, where the other branches
				// use frame_.
				apdat_.DrawCar(g, 120, y + 35, car.GetData(), 2, list1_[page_], -1, loopCounter_, car.GetTire());
				
				// 名前
				y = v[WNDRET_BOX_BOTTOM] - 18 - 16;
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				g.DrawString(AppData.TEAMCOLOR_NAME[list1_[page_]], 120, y, 2);

				// 料金
				y += 16;
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				g.DrawString("費用", 115, y, 4);
				int cost = AppData.TEAMCOLOR_COST[list1_[page_]];
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The car's current colour shows dashes instead of a cost. Any other colour turns
				// its cost red when the cost exceeds save_.lngs[0].
				if (car.color_ == list1_[page_]) {
					g.DrawString("----", 125f, (float) y);
				} else {
					if (cost > apdat_.save_.lngs[0]) {
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
					}
					g.DrawString(YEN("万", cost), 125f, y);
				}

				// ok
				y = GetBoxFooterY(v[WNDRET_BOX_BOTTOM]);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				g.DrawString("タッチでﾍﾟｲﾝﾄします", 120, y, 2);

				// Unlike the other branches, this touch area is registered with option 2.
				surface.GameView.AddTouch(4, TouchOption.Create(2));

			} else {
				// Types not handled above are drawn by _draw6.
				_draw6(g);
			}
		}
	}
}
