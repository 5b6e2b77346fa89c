/*
 * Links every space in the building to the floor slabs, coverings, walls and curtain-wall faces
 * that bound it, using plan-polygon overlaps and level windows. It also marks the lowest storey as
 * a foundation floor when it holds footings, and reads an IfcGrid's axes into world coordinates.
 * The space-boundary pass mutates the Building in place. For each space and each accepted element,
 * it appends one SweptSolid to the element's SpaceConnectionCordinatesAry. It then appends the
 * element, plus the index of that new entry, to the matching pair of lists in the space's
 * SpaceBoundary. Those paired lists must stay the same length and in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AxCADBuilderLib;
using System.Windows.Forms;

namespace ZENSARA
{
	public	partial	class	Elements
		{
			/*------------------------------------------------------------------------------*/
			/*		U1010	空間境界データの設定											*/
			/*------------------------------------------------------------------------------*/
			private Building setIfcSpaceBoundaryDataByCordinates(Building buildingData, ArrayList ifcDataAry, int[] ifcDataAryIndex)
			{
				// Slabs from every storey are tested against every space, but coverings, walls and
				// curtain walls only against the space's own storey. Any exception is written to
				// the console and the building is returned with the boundaries added so far.
				try
				{
					int siL,ssL,sjL;
					short schk, scnt, wchk;

					PolyPoints resultP;

					double zs, zdL;

					// These two lists are kept parallel: entry k of tmpBuildingStoreyAry is the
					// storey that owns slab k. Later, the slab loop reads the storey's Elevation
					// through the same index.
					List<BuildingStorey> tmpBuildingStoreyAry=new List<BuildingStorey>();
					List<Slab> tmpSlabAry=new List<Slab>();

					resultP = null;

					/* 床スラブとその階を一覧に設定する										*/
					for (siL = 0; siL < buildingData.BuildingStoreyAry.Length; siL++)
					{
						BuildingStorey bs = buildingData.BuildingStoreyAry[siL];
						if (bs.SlabAry != null)
						{
							for (ssL = 0; ssL < bs.SlabAry.Length; ssL++)
							{
								Slab s = bs.SlabAry[ssL];
								tmpBuildingStoreyAry.Add(bs);
								tmpSlabAry.Add(s);
							}
						}
					}

					/*----------------------------------------------------------------------*/
					/*		各部材がどの空間に跨っているかを検査							*/
					/*----------------------------------------------------------------------*/
					for (siL = 0; siL < buildingData.BuildingStoreyAry.Length; siL++)
					{
						BuildingStorey bs = buildingData.BuildingStoreyAry[siL];
						if (bs.SpaceAry != null)
						{
							for (ssL = 0; ssL < bs.SpaceAry.Length; ssL++)
							{
								Space s = bs.SpaceAry[ssL];
								/* 空間床レベル																	*/
								zs =bs.Elevation + s.CordinatesPoly.PointAry[0].Z;

								/*----------------------------------------------------------------------*/
								/*		第0界面(対象空間の床面)の床スラブとの関連付け					*/
								/*----------------------------------------------------------------------*/
								for (sjL = 0; sjL < tmpSlabAry.Count(); sjL++)
								{
									Slab	SlB1 = tmpSlabAry[sjL];
									
									/* 床スラブ上端レベル															*/
									double zj = tmpBuildingStoreyAry[sjL].Elevation + SlB1.CordinatesPoly.PointAry[0].Z + SlB1.SweptSolid.Depth;

									zdL = zs - zj;

									/* 着目している空間床レベルと同じレベルの床スラブかを判定する						*/
									if ( (zdL > -500) && (zdL < 500) )
									{
										// Only slabs within 500 of the space floor level reach the
										// plan test. A null result means the two outlines gave
										// nothing to link.
										resultP	= getOverlapPolyFrom2Poly(s.CordinatesPoly, SlB1.CordinatesPoly);

										if (resultP != null)
										{
											// The overlap is accepted only if its first and last
											// points coincide within 0.1 in both X and Y, so only
											// a closed loop can become a slab boundary.
											if (	Math.Abs(resultP.PointAry[0].X - resultP.PointAry[resultP.PointAry.Length-1].X) < 0.1
												&&	Math.Abs(resultP.PointAry[0].Y - resultP.PointAry[resultP.PointAry.Length-1].Y) < 0.1 )
											{
												// A closed overlap of zero area, such as two
												// outlines that only touch, is not recorded.
												if (CADCalc.GetAreaSize(resultP) > 0.0)
												{
													// The overlap outline becomes the connection solid.
													// Its index in the slab's list is Count − 1 right
													// after the Add, and that index is what the space
													// stores beside the slab.
													SweptSolid tmpsweptsolid = new SweptSolid();
													tmpsweptsolid.CordinatesPoly	= resultP;
													SlB1.SpaceConnectionCordinatesAry.Add(tmpsweptsolid);
													s.SpaceBoundary.SlabAry.Add(SlB1);
													s.SpaceBoundary.SlabSpaceConnectionCordinatesIndexAry.Add(SlB1.SpaceConnectionCordinatesAry.Count - 1);
												}
											}
										}
									}
								}

								/* 第1界面(対象空間の天井面）のレベル											*/
								zs =s.CordinatesPoly.PointAry[0].Z + s.SweptSolid.Depth;

								/*----------------------------------------------------------------------*/
								/*		第1界面(対象空間の天井面)の関連付け								*/
								/*		　・用途区分に該当する部材のみを対象とする						*/
								/*----------------------------------------------------------------------*/
								/* 対象空間の天井面												*/
								foreach (Covering CovD1 in bs.CoveringAry)
								{
									// Covering level is the Z of the first outline point. tmpPoly
									// starts as the covering's own outline and is only replaced
									// for cladding.
									double zj = CovD1.CordinatesPoly.PointAry[0].Z;

									PolyPoints tmpPoly = CovD1.CordinatesPoly;
									bool tmpflag	= false;
									double thickness	=	0.0;
									double sink			=	0.0;
									// Each covering type has its own level window, and tmpflag
									// only becomes true if that window passes. Types not listed
									// here are never linked.
									switch (CovD1.ObjectType)
									{
										case "Ceiling":
										case "Molding":
										{
											/* 天井下端から空間天井面の距離をレベル差として検知							*/
											double zL = zs - zj;
											// Ceilings and mouldings must lie within ±1000 of the
											// space top. With zs 2700, a ceiling at 2600 gives zL
											// 100 and passes.
											if ( (zL >-1000) && (zL < 1000) )	tmpflag	= true;
											break;
										}
										case "Cladding":
											if (CovD1.SweptSolid != null)
											{
												// For cladding, the level used is its mid-height.
												// With zj 1000 and depth 200, zL is 1100. That value
												// must lie strictly between the space floor Z and
												// its top zs, so with floor 0 and zs 2700 it passes.
												double zL = (CovD1.SweptSolid.Depth / 2) + zj;

												//	レベルが近い候補でも、天井が空間の床上端より下方にないかをチェック	2024-11-15
												if ( ( zL > s.CordinatesPoly.PointAry[0].Z) && (zL < zs) )
												{
													// The cladding outline is passed to GetWallXY2DPoly
													// with 20 as the width argument, and the polygon
													// returned there replaces the raw outline in the
													// plan overlap test below.
													sink = 20;
													tmpPoly = GetWallXY2DPoly(CovD1.CordinatesPoly,sink);
													thickness				=	CovD1.SweptSolid.Depth;
													if (CovD1.SweptSolid.CordinatesFaces != null)
													{
														if (CovD1.SweptSolid.CordinatesFaces.PolyPointsAry != null)
														{
															// The stored thickness defaults to the swept depth.
															// When face points exist, it becomes the span
															// between the lowest and highest Z over all faces;
															// the flag seeds both extremes from the first point
															// seen.
															bool bMinMaxFlag				=	true;
															double zA		=	0.0;
															double zB		=	0.0;
															for (int j=0; j < CovD1.SweptSolid.CordinatesFaces.PolyPointsAry.Count; j++)
															{
																for (int cL1=0; cL1 < CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry.Length; cL1++)
																{
																	if ( bMinMaxFlag )
																	{
																		zA = CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry[cL1].Z;
																		zB = CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry[cL1].Z;
																		bMinMaxFlag = false;
																	}
																	else	
																	{
																		if (zA >CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry[cL1].Z)	zA = CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry[cL1].Z;
																		if (zB < CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry[cL1].Z)	zB = CovD1.SweptSolid.CordinatesFaces.PolyPointsAry[j].PointAry[cL1].Z;
																	}
																}
															}
															// Faces with points between Z 1000 and 1200 give
															// thickness 200, whatever depth was read above.
															thickness = zB - zA;
														}
													}
													tmpflag	=	true;
												}
												break;
											}
											break;

										case "Flooring":
										case "SkirtingBoard":
										{
											/* 床上端から空間床面の距離をレベル差として検知								*/
											double zL = zj - s.CordinatesPoly.PointAry[0].Z;
											// Flooring and skirting are measured from the space
											// floor Z and may sit up to 500 below it or 1000 above
											// it. A skirting at Z 100 on a floor at 0 gives zL 100
											// and passes.
											if ( (zL > -500) && (zL < 1000) )	tmpflag	= true;
											break;
										}
									}
									// Coverings that passed their level window go through the same
									// closed-loop and positive-area checks as slabs.
									if (tmpflag)
									{
										resultP	= getOverlapPolyFrom2Poly(s.CordinatesPoly, tmpPoly);

										if (resultP != null)
										{
											if (	Math.Abs(resultP.PointAry[0].X - resultP.PointAry[resultP.PointAry.Length-1].X) < 0.1
												&&	Math.Abs(resultP.PointAry[0].Y - resultP.PointAry[resultP.PointAry.Length-1].Y) < 0.1 )
											{
												if (CADCalc.GetAreaSize(resultP) > 0.0)
												{
													SweptSolid tmpsweptsolid = new SweptSolid();

													// Cladding stores its whole outline and the
													// thickness found above, not the overlap. Ceilings,
													// mouldings, flooring and skirting store only the
													// overlap, with no depth set.
													if (CovD1.ObjectType == "Cladding")
													{
														tmpsweptsolid.CordinatesPoly	= CovD1.CordinatesPoly;
														tmpsweptsolid.Depth				= thickness;
													}
													else
													{
														tmpsweptsolid.CordinatesPoly	= resultP;
													}
													CovD1.SpaceConnectionCordinatesAry.Add(tmpsweptsolid);
													s.SpaceBoundary.CoveringAry.Add(CovD1);
													s.SpaceBoundary.CoveringSpaceConnectionCordinatesIndexAry.Add(CovD1.SpaceConnectionCordinatesAry.Count - 1);
												}
											}
										}
									}
								}

								/*----------------------------------------------------------------------*/
								/*		第2界面(対象空間の壁面)の壁との関連付け							*/
								/*----------------------------------------------------------------------*/
								foreach (Wall wd in bs.WallAry)
								{										
									// The wall is kept only if its vertical range [zW3, zW4]
									// overlaps the space's range [zW1, zW2]. For a space from 0 to
									// 2800, a wall from 3000 to 6000 fails because zW3 ≥ zW2.
									bool	WallFlag	=	true;
									
									double	zW1		=	s.CordinatesPoly.PointAry[0].Z;
									double	zW2		=	zW1 + s.SweptSolid.Depth;
									double	zW3		=	wd.CordinatesPoly.PointAry[0].Z;
									double	zW4		=	zW3 + wd.Height;
									//	上下関係のチェック
									if (zW1 >= zW4) { WallFlag = false; }
									if (zW2 <= zW3) { WallFlag = false; }
									//	同じレベルにあることに関するチェック
									if (zW3 >= zW2) { WallFlag = false; }
									if (zW4 <= zW1) { WallFlag = false; }

									if (WallFlag)
									{
										/* 空間と交差する可能性のある壁ポリゴンを取得								*/
										double wdt	= wd.Thick	+ 20;
										// The wall outline is passed to GetWallXY2DPoly with its
										// thickness plus 20 as the width argument. A 150 thick
										// wall uses 170. orgsize is the area of the returned
										// polygon, used below to detect a full overlap.
										PolyPoints WPoly	=	GetWallXY2DPoly(wd.CordinatesPoly,wdt);

										double	orgsize	=	CADCalc.GetAreaSize(WPoly);

										/* 壁ポリゴンと空間平面の接続部を取得										*/
										List<PolyPoints> tmpPolyPoints = new List<PolyPoints>();
										// This overlap call can return several pieces. Each piece
										// that produces a segment is collected in tmpPolyPoints,
										// and all of them are merged into one boundary for this
										// wall.
										List<PolyPoints> resultPolyAry = getOverlapPolyFrom2PolyEx(s.CordinatesPoly, WPoly);

										if (resultPolyAry != null)
										{
											for (wchk = 0; wchk < resultPolyAry.Count(); wchk++)
											{
												resultP = resultPolyAry[wchk];
												if (resultP != null)
												{
													scnt = 0;
													double pSize	=	CADCalc.GetAreaSize(resultP);

													if (pSize >= 0.0)
													{
														// A two-point piece with almost no area is kept as
														// it stands, as a line segment.
														if ( (pSize < 0.01) && (resultP.PointAry.Length == 2) )
														{
															tmpPolyPoints.Add(resultP);
														}
														else
														{
															// A straight wall is one whose second outline point
															// is not flagged as an arc point. Arc walls are
															// handled in the else branch further down.
															if (wd.CordinatesPoly.PointAry[1].Arc == 0)
															{
																double	x1 = wd.CordinatesPoly.PointAry[0].X;
																double	y1 = wd.CordinatesPoly.PointAry[0].Y;
																double	x2 = wd.CordinatesPoly.PointAry[1].X;
																double	y2 = wd.CordinatesPoly.PointAry[1].Y;

																// When there is a single piece and its area matches
																// the full wall polygon within 0.1, the whole wall
																// lies inside the space, so the wall's own outline
																// is used as the boundary.
																if ( (Math.Abs(orgsize - pSize) < 0.1) && (resultPolyAry.Count()== 1) ) 
																{
																	resultP = wd.CordinatesPoly;
																	scnt=2;
																}
																else
																{
																	object cx1 = 0.0;
																	object cy1 = 0.0;
																	object cx2 = 0.0;
																	object cy2 = 0.0;

																	short pnt = 0;
																	short sft=0;


																	double cRtAngle	=	0.0;
																	bool cOverlapF = false;

																	//	線分の方位角算出
																	double[] lpoint = new double[4];
																	lpoint[0] =x1;
																	lpoint[1] =y1;
																	lpoint[2] =x2;
																	lpoint[3] =y2;
																	// The wall direction is folded into one half-turn:
																	// values within 1 of 360 become 0, and values above
																	// 179.9 lose 180. For example, 270 becomes 90 and
																	// 359.5 becomes 0, so opposite directions compare
																	// equal.
																	cRtAngle = _cadBuilder.GetVectAngle(lpoint[2]-lpoint[0],lpoint[3]-lpoint[1]);
																	if (Math.Abs(360 - cRtAngle) < 1) cRtAngle	=	0;
																	if (179.9 < cRtAngle)	
																	{
																		cRtAngle -= 180;
																	}

																	// Each space edge, closing back to point 0 after the
																	// last one, is intersected with the wall's first
																	// segment. The first edge that gives exactly one hit
																	// decides the outcome, and a result with more than
																	// one hit ends the search with no decision.
																	for (int jj=0;jj < s.CordinatesPoly.PointAry.Length; jj++)
																	{
																		int kk = jj+1;
																		if ((s.CordinatesPoly.PointAry.Length - 1) < kk) kk=0;
																		double[] spoint = new double[4];
																		spoint[0] = s.CordinatesPoly.PointAry[jj].X;
																		spoint[1] = s.CordinatesPoly.PointAry[jj].Y;
																		spoint[2] = s.CordinatesPoly.PointAry[kk].X;
																		spoint[3] = s.CordinatesPoly.PointAry[kk].Y;
																		_cadBuilder.GetIntersectPoint2(2, lpoint, 2, spoint, ref pnt, 1, ref cx1, ref cy1, ref sft, 2, ref cx2, ref cy2);

																		if (1 < pnt)			break;		//	近接する外周線も検知することがある。検知した場合は処理を抜ける
																		
																		if (pnt == 1)
																		{
																			//	線分の方位角算出
																			double cAngle = _cadBuilder.GetVectAngle(spoint[2]-spoint[0],spoint[3]-spoint[1]);
																			if (Math.Abs(360 - cAngle) < 1) cAngle	=	0;
																			if (179.9 < cAngle)	cAngle -= 180;
																			// If the hit edge differs from the wall direction by
																			// more than 1 and the piece area is below 2500,
																			// cOverlapF is set. The wall only crosses the space
																			// there, scnt stays 0, and the piece is dropped.
																			if ( (Math.Abs(cRtAngle - cAngle) > 1) && (pSize < 2500 ) )
																			cOverlapF = true;
																			break;
																		}
																	}
																	// Every point of the piece is projected onto the
																	// wall's first segment. The projections are ranked
																	// by their X plus Y distance from the piece's
																	// minimum X and minimum Y. The nearest becomes the
																	// segment start and the farthest its end, so the
																	// piece collapses to one segment along the wall.
																	if (!cOverlapF)
																	{
																		//	整合させた新しい壁面を探し出す
																		PolyPoints WPoly1	= new PolyPoints();
																		WPoly1.PointAry		= new Point[2];	
																		WPoly1.PointAry[0]	=	new Point();
																		WPoly1.PointAry[1]	=	new Point();

																		double	onx	= 0.0;
																		double	ony	= 0.0;

																		//	空間境界ポリゴンの左下の点検知
																		double	PolyX	=	resultP.PointAry[0].X;
																		double	PolyY	=	resultP.PointAry[0].Y;
																		foreach (Point p in resultP.PointAry)
																		{
																			if (PolyX > p.X)	PolyX	=	p.X;
																			if (PolyY > p.Y) PolyY	=	p.Y;
																		}
																	
																		//	空間外周候補点探索
																		double	p1 = -1;
																		double	p2 = -1;
																		foreach (Point p in resultP.PointAry)
																		{
																			//	指定した線分(WPa線分)上の点(原点座標)を算出
																			_cadBuilder.GetOnPoint(x1,y1,x2,y2,p.X,p.Y,ref onx,ref ony);
																			//	整合候補値と空間外周線とのｘｙの差を算出
																			double pp = Math.Abs(PolyX - onx) + Math.Abs(PolyY - ony);

																			//	空間の現在の最外周値がp1か
																			if ((p1<0) || (pp < p1))
																			{
																				// p1 and p2 start at −1, so the first point fills
																				// both ends. If every projection is equal, the
																				// segment has zero length.
																				p1 = pp;
																				WPoly1.PointAry[0].X = onx;
																				WPoly1.PointAry[0].Y = ony;
																			}
																			
																			//	空間の現在の最外周値がp2か
																			if ( (p2<0) || (pp > p2) ) 
																			{
																				p2 = pp;
																				WPoly1.PointAry[1].X = onx;
																				WPoly1.PointAry[1].Y = ony;
																			}
																			scnt=2;
																		}
																		resultP = WPoly1;
																	}
																}
															}
															else
															{
																//	現地点の検知によるポリゴン追加

																 if (Math.Abs(orgsize - pSize) < 0.1)	
																 {
																	resultP = wd.CordinatesPoly;
																	scnt=2;
																}
																else
																{
																	// For an arc wall that only partly lies in the
																	// space, every interior point of the piece that is
																	// flagged as an arc point is rebuilt as a
																	// three-point arc. Each rebuild replaces resultP,
																	// and the loop bound is re-read on each pass.
																	for (int sft =1; sft < resultP.PointAry.Length-1; sft++)
																	{
																		if (resultP.PointAry[sft].Arc == 1)
																		{
																			double PCenterX1 = 0.0;
																			double PCenterY1 = 0.0;
																			double PRadius1 = 0.0;
																			double PAngle1 = 0.0;
																			double PAngle2 = 0.0;
																			double PAngle3 = 0.0;

																			// The first call is fed the wall's three outline
																			// points, so its centreline must have at least three
																			// points. This call supplies PRadius1.
																			CADCalc.Mt3pArc(
																							wd.CordinatesPoly.PointAry[0].X
																							,wd.CordinatesPoly.PointAry[0].Y
																							,wd.CordinatesPoly.PointAry[1].X
																							,wd.CordinatesPoly.PointAry[1].Y
																							,wd.CordinatesPoly.PointAry[2].X
																							,wd.CordinatesPoly.PointAry[2].Y
																							,ref PCenterX1
																							,ref PCenterY1
																							,ref PRadius1
																							,ref PAngle1
																							,ref PAngle2
																							);
																			
																			double PAngle4 = 0.0;

																			// The second call, on the piece's three points
																			// around sft, writes into the same centre variables
																			// and puts its results into PAngle4, PAngle2 and
																			// PAngle3, in the slots the first call used for
																			// radius and angles. The rebuilt arc therefore uses
																			// the piece's centre and angles with the wall's
																			// radius.
																			CADCalc.Mt3pArc(
																							resultP.PointAry[sft-1].X
																							,resultP.PointAry[sft-1].Y
																							,resultP.PointAry[sft].X
																							,resultP.PointAry[sft].Y
																							,resultP.PointAry[sft+1].X
																							,resultP.PointAry[sft+1].Y
																							,ref PCenterX1
																							,ref PCenterY1
																							,ref PAngle4
																							,ref PAngle2
																							,ref PAngle3
																							);



																			PolyPoints WPoly1	= new PolyPoints();
																			WPoly1.PointAry		= new Point[3];	
																			WPoly1.PointAry[0]	=	new Point();
																			WPoly1.PointAry[1]	=	new Point();
																			WPoly1.PointAry[2]	=	new Point();

																			//  向きチェック(進路外積)
																			double vx1, vy1, vx2, vy2;

																			vx1 = wd.CordinatesPoly.PointAry[1].X - wd.CordinatesPoly.PointAry[0].X;
																			vy1	= wd.CordinatesPoly.PointAry[1].Y - wd.CordinatesPoly.PointAry[0].Y;
																			vx2	= wd.CordinatesPoly.PointAry[2].X - wd.CordinatesPoly.PointAry[1].X;
																			vy2	= wd.CordinatesPoly.PointAry[2].Y - wd.CordinatesPoly.PointAry[1].Y;

																			// The sign of the cross product of the wall's two
																			// segments sets the turning sense. When it is
																			// positive, the arc runs from PAngle2 to PAngle3;
																			// otherwise the two ends are swapped.
																			if(CADCalc.MtVectExt(vx1, vy1, vx2, vy2) > 0)
																			{
																				WPoly1.PointAry[0].X = PCenterX1	+	(PRadius1 * Math.Cos(PAngle2));
																				WPoly1.PointAry[0].Y = PCenterY1	+	(PRadius1 * Math.Sin(PAngle2));
																				WPoly1.PointAry[0].Arc = 0;

																				WPoly1.PointAry[2].X = PCenterX1	+	(PRadius1 * Math.Cos(PAngle3));
																				WPoly1.PointAry[2].Y = PCenterY1	+	(PRadius1 * Math.Sin(PAngle3));
																				WPoly1.PointAry[2].Arc = 0;

																				while(PAngle3 < PAngle2) PAngle3 = PAngle3 + (Math.PI * 2);

																				// The midpoint angle is taken after PAngle3 is
																				// lifted by whole turns until it is at least
																				// PAngle2. With PAngle2 5.5 and PAngle3 0.5, PAngle3
																				// becomes about 6.78 and the middle point sits at
																				// about 6.14 radians.
																				WPoly1.PointAry[1].X = PCenterX1	+	(PRadius1 * Math.Cos((PAngle2 + PAngle3)/2));
																				WPoly1.PointAry[1].Y = PCenterY1	+	(PRadius1 * Math.Sin((PAngle2 + PAngle3)/2));

																				WPoly1.PointAry[1].Arc = 1;

																				resultP = WPoly1;
																			}
																			else
																			{
																				/*  始終点反転できる向きの弧は反転  */
																				WPoly1.PointAry[0].X = PCenterX1	+	(PRadius1 * Math.Cos(PAngle3));
																				WPoly1.PointAry[0].Y = PCenterY1	+	(PRadius1 * Math.Sin(PAngle3));
																				WPoly1.PointAry[0].Arc = 0;
																				
																				WPoly1.PointAry[2].X = PCenterX1	+	(PRadius1 * Math.Cos(PAngle2));
																				WPoly1.PointAry[2].Y = PCenterY1	+	(PRadius1 * Math.Sin(PAngle2));
																				WPoly1.PointAry[2].Arc = 0;

																				while(PAngle3 < PAngle2) PAngle3 = PAngle3 + (Math.PI * 2);

																				// The middle point uses the same unwrapped average
																				// as in the other branch, so only the end points
																				// trade places.
																				WPoly1.PointAry[1].X = PCenterX1	+	(PRadius1 * Math.Cos((PAngle2 + PAngle3)/2));
																				WPoly1.PointAry[1].Y = PCenterY1	+	(PRadius1 * Math.Sin((PAngle2 + PAngle3)/2));
																				WPoly1.PointAry[1].Arc = 1;

																				resultP = WPoly1;
																			}
																			scnt=2;
																		}
																	}
																}
															}
														}
													}
													// scnt is 2 only when one of the branches above
													// produced a segment or outline. Pieces that were
													// rejected, or arc pieces with no arc point, are not
													// collected.
													if (scnt == 2)
													{
														tmpPolyPoints.Add(resultP);
													}
												}
											}
											//	壁の外周が全部空間境界壁の外周に含まれている場合の処理
											if (tmpPolyPoints.Count()>0)
											{
												//	空間境界・壁外周の線分毎の整合攻撃地を組み合わせて壁外周全体の境界とする
												int siz=0;
												// All collected segments and outlines are joined in
												// order into one flat point array, with no separator
												// between pieces. For pieces of 2 and 3 points, siz
												// is 5.
												for (schk=0;schk<tmpPolyPoints.Count();schk++)
												{
													siz	+=	tmpPolyPoints[schk].PointAry.Length;
												}
												PolyPoints WPoly1	= new PolyPoints();
												WPoly1.PointAry		= new Point[siz];
												siz	=	0;
												for (int j=0; j < tmpPolyPoints.Count(); j++)
												{
													for (int cL1=0; cL1 < tmpPolyPoints[j].PointAry.Length; cL1++)
													{
														WPoly1.PointAry[siz] = tmpPolyPoints[j].PointAry[cL1];
														siz++;
													}
												}

												//	壁境界のポリゴンを境界面として登録
												SweptSolid tmpsweptsolid = new SweptSolid();
												// The joined outline is stored with the wall's full
												// height as its depth, and the wall is recorded once
												// per space, however many pieces it produced.
												tmpsweptsolid.CordinatesPoly = WPoly1;
												tmpsweptsolid.Depth	= wd.Height;
												wd.SpaceConnectionCordinatesAry.Add(tmpsweptsolid);
												s.SpaceBoundary.WallAry.Add(wd);
												s.SpaceBoundary.WallSpaceConnectionCordinatesIndexAry.Add(wd.SpaceConnectionCordinatesAry.Count - 1);
											}
										}
									}
								}

								/*----------------------------------------------------------------------*/
								/*		第3界面(対象空間とカーテンウォールとの関係)の壁との関連付け						*/
								/*	2023-11-08	第3界面にCurtainWallを追加									*/
								/*----------------------------------------------------------------------*/
								foreach (CurtainWall cwd in bs.CurtainWallAry)
								{							
									PolyPoints WPoly;
									// Each structural face i is tested on its own, with
									// StructHeightAry[i] as its height, so that list must run
									// parallel to StructFaceAry.
									for (int i = 0; i < cwd.StructFaceAry.Count(); i++) 
									{
										bool	WallFlag	=	true;
										double	zW1		=	s.CordinatesPoly.PointAry[0].Z;
										double	zW2		=	zW1 + s.SweptSolid.Depth;
										double	zW3		=	cwd.StructFaceAry[i].PointAry[0].Z;
										double	zW4		=	zW3 + cwd.StructHeightAry[i];
										//	上下関係のチェック
										if (zW1 >= zW4) { WallFlag = false; }
										if (zW2 <= zW3) { WallFlag = false; }
										//	同じレベルにあることに関するチェック
										if (zW3 >= zW2) { WallFlag = false; }
										if (zW4 <= zW1) { WallFlag = false; }

										if (WallFlag)
										{
											/* 空間と交差する可能性のあるCurtain wall内のポリゴンを取得								*/
											double wdt	= 500;
											// Curtain-wall faces are passed to GetWallXY2DPoly
											// with a fixed 500 as the width argument instead of a
											// thickness. Only a single overlap polygon is taken.
											WPoly	=	GetWallXY2DPoly(cwd.StructFaceAry[i] /* wallのpolygon */,wdt);

											double	orgsize	=	CADCalc.GetAreaSize(WPoly);

											/* CurtainWallのポリゴンと空間平面の接続部を取得										*/
											resultP	= getOverlapPolyFrom2Poly(s.CordinatesPoly, WPoly);

											if (resultP != null)
											{
												scnt = 0;
												double pSize	=	CADCalc.GetAreaSize(resultP);

												// Overlaps that are tiny or have two points skip the
												// shaping below and are recorded as returned. Once a
												// face passes the level test and the overlap is not
												// null, a boundary is always recorded, even when
												// cOverlapF is set.
												if ( (pSize >= 0.01) && (resultP.PointAry.Length > 2) )
												{
													double	x1 = cwd.StructFaceAry[i].PointAry[0].X;
													double	y1 = cwd.StructFaceAry[i].PointAry[0].Y;
													double	x2 = cwd.StructFaceAry[i].PointAry[1].X;
													double	y2 = cwd.StructFaceAry[i].PointAry[1].Y;

													// When the overlap covers the whole face polygon,
													// resultP becomes a copy of the face's own outline. The Z
													// values set below are then written into that copy.
													if ((Math.Abs(orgsize - pSize) < 0.1))	
													{
														resultP = (PolyPoints)cwd.StructFaceAry[i].DeepCopy();
														scnt=2;
													}
													else
													{
														object cx1 = 0.0;
														object cy1 = 0.0;
														object cx2 = 0.0;
														object cy2 = 0.0;

														short pnt = 0;
														short sft=0;


														double cRtAngle	=	0.0;
														bool cOverlapF = false;

														//	線分の方位角算出
														double[] lpoint = new double[4];
														lpoint[0] =x1;
														lpoint[1] =y1;
														lpoint[2] =x2;
														lpoint[3] =y2;
														cRtAngle = _cadBuilder.GetVectAngle(lpoint[2]-lpoint[0],lpoint[3]-lpoint[1]);
														if (Math.Abs(360 - cRtAngle) < 1) cRtAngle	=	0;
														if (179.9 < cRtAngle)	
														{
															cRtAngle -= 180;
														}

														for (int jj=0;jj < s.CordinatesPoly.PointAry.Length; jj++)
														{
															int kk = jj+1;
															if ((s.CordinatesPoly.PointAry.Length - 1) < kk) kk=0;
															double[] spoint = new double[4];
															spoint[0] = s.CordinatesPoly.PointAry[jj].X;
															spoint[1] = s.CordinatesPoly.PointAry[jj].Y;
															spoint[2] = s.CordinatesPoly.PointAry[kk].X;
															spoint[3] = s.CordinatesPoly.PointAry[kk].Y;
															_cadBuilder.GetIntersectPoint2(2, lpoint, 2, spoint, ref pnt, 1, ref cx1, ref cy1, ref sft, 2, ref cx2, ref cy2);

															if (1 < pnt)			break;		//	近接する外周線も検知することがある。検知した場合は処理を抜ける
															
															if (pnt == 1)
															{
																//	線分の方位角算出
																double cAngle = _cadBuilder.GetVectAngle(spoint[2]-spoint[0],spoint[3]-spoint[1]);
																if (Math.Abs(360 - cAngle) < 1) cAngle	=	0;
																if (179.9 < cAngle)	cAngle -= 180;
																if ( (Math.Abs(cRtAngle - cAngle) > 1) && (pSize < 2500 ) )
																cOverlapF = true;
																break;
															}
														}
														if (!cOverlapF)
														{
															//	整合させた新しい壁面を探し出す
															PolyPoints WPoly1	= new PolyPoints();
															WPoly1.PointAry		= new Point[2];	
															WPoly1.PointAry[0]	=	new Point();
															WPoly1.PointAry[1]	=	new Point();

															double	onx	= 0.0;
															double	ony	= 0.0;

															int countOffset = 0;

															foreach (Point p in resultP.PointAry)
															{
																//	指定した線分(WPa線分)上の点(原点座標)を算出
																_cadBuilder.GetOnPoint(x1,y1,x2,y2,p.X,p.Y,ref onx,ref ony);

																// Here the segment start is the first projected
																// point, and the end is the first later projection
																// that differs from it by at least 1 in X or Y. If
																// none does, the end stays at (0, 0).
																if(countOffset == 0){
																	WPoly1.PointAry[0].X = onx;
																	WPoly1.PointAry[0].Y = ony;
																	countOffset = 1;
																}else if (!((Math.Abs(WPoly1.PointAry[0].X - onx) < 1) && (Math.Abs(WPoly1.PointAry[0].Y - ony) < 1))){ //	ほとんど離れていない場合は接続していると判断 
																	WPoly1.PointAry[1].X = onx;
																	WPoly1.PointAry[1].Y = ony;
																	countOffset = 2;
																	break;
																}
															}
															resultP = WPoly1;
														}
													}
												}
												
												SweptSolid tmpsweptsolid = new SweptSolid();
												// CurtainWallのZ軸が壁と交差するときに空間境界に浮いた形で取得されないように
												double max_z = Math.Max(zW1, zW3);
												// Only the first two points are lifted to the higher
												// of the two bottoms. For a space from 0 to 2800 and
												// a face from 1000 to 4000, Z becomes 1000.
												resultP.PointAry[0].Z = max_z;
												resultP.PointAry[1].Z = max_z;
												tmpsweptsolid.CordinatesPoly = resultP;
												// Depth is the shared height of the two ranges. In
												// the example it is 2800 − 1000 = 1800.
												tmpsweptsolid.Depth = Math.Min(zW2, zW4) -  Math.Max(zW1, zW3);
												cwd.SpaceConnectionCordinatesAry.Add(tmpsweptsolid);
												s.SpaceBoundary.CurtainWallAry.Add(cwd);
												s.SpaceBoundary.CurtainWallSpaceConnectionCordinatesIndexAry.Add(cwd.SpaceConnectionCordinatesAry.Count - 1);
												// The face index is stored as well, so
												// CurtainWallStructIndexAry runs parallel to
												// CurtainWallAry and its connection-index list.
												s.SpaceBoundary.CurtainWallStructIndexAry.Add(i);
											}
										}
									}
								}
							}
						}
					}
					return buildingData;
				}
							
				catch( Exception ex )
				{
					System.Console.WriteLine (ex.Message);
					return buildingData;
				}
			}


			/// <summary>
			/// Picks the storey with the lowest Elevation; on a tie the earlier storey wins. It
			/// sets that storey's FloorType to foundation floor only if it has at least one
			/// footing, footing line or footing pile. An empty storey array changes nothing, and
			/// errors are logged while the building is still returned.
			/// </summary>
			private Building addBuildingStoreyFootingFloor(Building buildingData, ArrayList ifcDataAry, int[] ifcDataAryIndex)
			{
				try
				{
					BuildingStorey baseBuildingStorey = null;
					for (int i = 0; i < buildingData.BuildingStoreyAry.Length; i++)
					{
						if (i == 0)
						{
							baseBuildingStorey = buildingData.BuildingStoreyAry[i];
						}
						else
						{
							// Only a strictly lower elevation replaces the current pick, which is
							// why the first of several equal lowest storeys is kept.
							if (buildingData.BuildingStoreyAry[i].Elevation < baseBuildingStorey.Elevation)
							{
								baseBuildingStorey = buildingData.BuildingStoreyAry[i];
							}
						}
					}

					if (baseBuildingStorey != null)
					{
						// Any one of the three footing arrays being non-empty is enough; null
						// arrays count as empty.
						if ((baseBuildingStorey.FootingAry != null && baseBuildingStorey.FootingAry.Length > 0) ||
							(baseBuildingStorey.FootingLineAry != null && baseBuildingStorey.FootingLineAry.Length>0) ||
							(baseBuildingStorey.FootingPileAry != null && baseBuildingStorey.FootingPileAry.Length>0))
						{
							baseBuildingStorey.FloorType = (int)BuildingStorey.Floor.foundationFloor;
						}
					}
				}
				catch(Exception ex)
				{
					System.Console.WriteLine (ex.Message);
				}
				return buildingData;
			}

			/*------------------------------------------------------------------------------*/
			/*		U1060	グリッドデータの設定													*/
			/*------------------------------------------------------------------------------*/
			private Grid getIfcGridData(int id, ArrayList ifcDataAry, int[] ifcDataAryIndex)
			{
				// Builds a Grid from the IfcGrid entity reached through ifcDataAryIndex[id]. A
				// null entity gives an empty Grid, and an exception leaves a partly filled Grid,
				// which is returned after the error is logged.
				Grid grid=new Grid();

				try
				{
					if (ifcDataAry[(int)ifcDataAryIndex[id]] != null)
					{
						IfcGrid v1	= (IfcGrid)ifcDataAry[(int)ifcDataAryIndex[id]];
						grid.ID	=	"#" + v1.GlobalId.ToString();
						grid.IfcTypeName = "IfcGrid";

						PointDir	objectPlacement	=	new PointDir();
						objectPlacement	=	getIfcUseDataPoint(v1.ObjectPlacementID, ifcDataAry, ifcDataAryIndex, objectPlacement);
						
						// The array has room for every U, V and W axis, and m fills it in the
						// order V, then U, then W. Consumers should not assume U axes come first.
						grid.GridAxisAry=new GridAxis[v1.UAxesIDAry.Length + v1.VAxesIDAry.Length + v1.WAxesIDAry.Length];

						int m=0;
						// With no Axis and a RefDirection along ±Z, the placement is reset to an
						// Axis of (0, 0, 1) and a RefDirection of (1, 0, 0). The RefDirection is
						// overwritten in place.
						if (objectPlacement.Axis == null)
						{
							if (objectPlacement.RefDirection != null)
							{
								if (Math.Abs(Math.Abs(objectPlacement.RefDirection.DirZ) - 1.0) < double.Epsilon)
								{
									objectPlacement.Axis = new Direction();
									objectPlacement.Axis.DirX = 0;
									objectPlacement.Axis.DirY = 0;
									objectPlacement.Axis.DirZ = 1;
									objectPlacement.RefDirection.DirX = 1;
									objectPlacement.RefDirection.DirY = 0;
									objectPlacement.RefDirection.DirZ = 0;
								}
							}
						}

						foreach (int sec in v1.VAxesIDAry)
						{
							IfcGridAxis	v2	=	(IfcGridAxis)ifcDataAry[(int)ifcDataAryIndex[sec]];
							GridAxis ga = new GridAxis();
							grid.GridAxisAry[m] = ga;
							grid.GridAxisAry[m].ID	=	"#" + v2.GlobalId.ToString();
							grid.GridAxisAry[m].IfcTypeName = "IfcGridAxis";
							grid.GridAxisAry[m].Name	=	v2.Name;

							PolyPoints	cordinatesPoly		=	new PolyPoints();
							grid.GridAxisAry[m].CordinatesPoly	=	getIfcUseDataPoly(1, v2.AxisCurveID, ifcDataAry, ifcDataAryIndex, cordinatesPoly);
							// Each axis curve is rotated into world orientation by the placement
							// directions first. The placement origin is added afterwards, so the
							// order matters: translating first would rotate the offset too.
							grid.GridAxisAry[m].CordinatesPoly	=	getLocal2WorldPoly(grid.GridAxisAry[m].CordinatesPoly, objectPlacement.Axis,objectPlacement.RefDirection,false);
							for (int seca=0; seca < grid.GridAxisAry[m].CordinatesPoly.PointAry.Length; seca++)
							{
								// A curve point at (1000, 0, 0) with placement origin (500, 200,
								// 0) and identity directions ends at (1500, 200, 0).
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].X	+=	objectPlacement.X;
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].Y	+=	objectPlacement.Y;
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].Z	+=	objectPlacement.Z;
							}
							m++;
						}
						foreach (int sec in v1.UAxesIDAry)
						{
							IfcGridAxis	v2	=	(IfcGridAxis)ifcDataAry[(int)ifcDataAryIndex[sec]];
							GridAxis ga = new GridAxis();
							grid.GridAxisAry[m] = ga;
							grid.GridAxisAry[m].ID	=	"#" + v2.GlobalId.ToString();
							grid.GridAxisAry[m].IfcTypeName = "IfcGridAxis";
							grid.GridAxisAry[m].Name	=	v2.Name;

							PolyPoints	cordinatesPoly		=	new PolyPoints();
							grid.GridAxisAry[m].CordinatesPoly	=	getIfcUseDataPoly(1, v2.AxisCurveID, ifcDataAry, ifcDataAryIndex, cordinatesPoly);
							grid.GridAxisAry[m].CordinatesPoly	=	getLocal2WorldPoly(grid.GridAxisAry[m].CordinatesPoly, objectPlacement.Axis,objectPlacement.RefDirection,false);
							for (int seca=0; seca < grid.GridAxisAry[m].CordinatesPoly.PointAry.Length; seca++)
							{
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].X	+=	objectPlacement.X;
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].Y	+=	objectPlacement.Y;
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].Z	+=	objectPlacement.Z;
							}
							m++;
						}
						foreach (int sec in v1.WAxesIDAry)
						{
							IfcGridAxis	v2	=	(IfcGridAxis)ifcDataAry[(int)ifcDataAryIndex[sec]];
							GridAxis ga = new GridAxis();
							grid.GridAxisAry[m] = ga;
							grid.GridAxisAry[m].ID	=	"#" + v2.GlobalId.ToString();
							grid.GridAxisAry[m].IfcTypeName = "IfcGridAxis";
							grid.GridAxisAry[m].Name	=	v2.Name;

							PolyPoints	cordinatesPoly		=	new PolyPoints();
							grid.GridAxisAry[m].CordinatesPoly	=	getIfcUseDataPoly(1, v2.AxisCurveID, ifcDataAry, ifcDataAryIndex, cordinatesPoly);
							grid.GridAxisAry[m].CordinatesPoly	=	getLocal2WorldPoly(grid.GridAxisAry[m].CordinatesPoly, objectPlacement.Axis,objectPlacement.RefDirection,false);
							for (int seca=0; seca < grid.GridAxisAry[m].CordinatesPoly.PointAry.Length; seca++)
							{
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].X	+=	objectPlacement.X;
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].Y	+=	objectPlacement.Y;
								grid.GridAxisAry[m].CordinatesPoly.PointAry[seca].Z	+=	objectPlacement.Z;
							}
							m++;
						}
					}
				}
				catch(Exception ex)
				{
					// Axes read before the failure stay in the array, and the unfilled slots
					// remain null.
					System.Console.WriteLine (ex.Message);
				}
				return grid;
			}
		}
}
