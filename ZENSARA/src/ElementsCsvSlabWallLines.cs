/*
 * Builds one comma-joined text row per call for beams, slabs and partial footing slabs, walls,
 * openings and doors. Each row is built by appending fields in a fixed order through
 * connectCsvTextInt, connectCsvTextString and connectCsvTextDouble; only the first field of a row
 * is appended with false, and every later field with true. Header rows carry a code, member
 * number, name, floor and element ID, and coordinate rows carry one straight segment or one
 * three-point arc, for which CADCalc.Mt3pArc gives the centre, radius and angles. Opening rows
 * carry centre points and a rotation in degrees. Every method catches any exception, prints its
 * message to the console and returns the part of the row built so far, so a caller may get an
 * empty or shortened row instead of an exception.
 */
using System;

namespace ZENSARA
{
    public partial class Elements 
    {
        #region [梁関連]

        // 梁→CSVデータ作成
        // 梁データ ＋ 梁開口
        private string getCsvLineBeamArc(int buildingCode, int floorCode, int buzaiNo, Beam beamData)
        {
            // Builds the header row for a beam drawn as an arc through three polygon points. It
            // writes the resolved profile name, a beam code, the arc end points, the arc centre
            // and radius, an arc flag of 1 and the beam ID. Every field sits at a fixed position,
            // so the run of empty strings below must keep its count; adding or dropping one shifts
            // every later column, including the centre, radius and flag.
            string sRetData = "";

            // An exception before the first append, such as an empty Property array or a null name
            // reaching IndexOf, yields an empty row. An exception after that point yields only the
            // fields appended before it.
            try
            {
                // 形状名の取得
                string sProfileName = "";
                // The name comes from the first property value if it is non-empty, else from the
                // swept solid's profile name, else from the element name. At the first two steps,
                // null and empty both count as missing; the element name is taken as it is, even
                // when it is null.
                if (beamData.Property[0].Value != null && beamData.Property[0].Value != "")
                {
                    sProfileName = beamData.Property[0].Value;
                }
                else if (beamData.SweptSolid.ProfileName != null && beamData.SweptSolid.ProfileName != "")
                {
                    sProfileName = beamData.SweptSolid.ProfileName;
                }
                else
                {
                    // 名前の取得
                    sProfileName = beamData.Name;
                }

                // 梁の種類
                int iBeamKind = 31;
                // The substrings are tested in this order because a name containing FG also
                // contains G, and one containing FB also contains B; testing G or B first would
                // map those names to 33 or 34. For example, 2FG1 gives 31, 1G2 gives 33, and GB3
                // gives 33 because G is tested before B. A name with none of these letters keeps
                // the default of 31.
                if (sProfileName.IndexOf("FG") > -1)
                {
                    // FG
                    iBeamKind = 31;
                }
                else if (sProfileName.IndexOf("FB") > -1)
                {
                    // FB
                    iBeamKind = 32;
                }
                else if (sProfileName.IndexOf("G") > -1)
                {
                    // G
                    iBeamKind = 33;
                }
                else if (sProfileName.IndexOf("B") > -1)
                {
                    // B
                    iBeamKind = 34;
                }

                // 建物ｺｰﾄﾞ、梁ＣＡＤ認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 梁記号
                sRetData += connectCsvTextInt(true, iBeamKind);

                // 階ｺｰﾄﾞ
                sRetData += connectCsvTextInt(true, floorCode);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 形状名
                // ごみ取り保存
                sRetData += connectCsvTextString(true, 32, sProfileName);

                // 材料No
                sRetData += connectCsvTextString(true, 0, "");

                // 材料名
                sRetData += connectCsvTextString(true, 0, "");

                // 部材No（重複）
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 部材中心X座標
                double d_rCx = 0.0;
                double d_rCy = 0.0;
                double d_rR = 0.0;
                double d_rSa = 0.0;
                double d_rEa = 0.0;
                // Mt3pArc fits a circle through the XY coordinates of the first three polygon
                // points and returns by ref its centre, radius, and start and end angles. The
                // angles feed Math.Cos and Math.Sin below, so they are in radians. The polygon
                // must hold at least three points, and the middle point only serves to fix the
                // arc.
                CADCalc.Mt3pArc(
                    beamData.CordinatesPoly.PointAry[0].X, beamData.CordinatesPoly.PointAry[0].Y,
                    beamData.CordinatesPoly.PointAry[1].X, beamData.CordinatesPoly.PointAry[1].Y,
                    beamData.CordinatesPoly.PointAry[2].X, beamData.CordinatesPoly.PointAry[2].Y,
                    ref d_rCx, ref d_rCy, ref d_rR, ref d_rSa, ref d_rEa);

                // These lines rebuild the XY points at the returned start and end angles so the
                // code can tell which input end point lies at the start angle. For centre (0,0),
                // radius 1000 and start angle 0, the start point is (1000,0).
                double d_x1 = d_rCx + d_rR * Math.Cos(d_rSa);
                double d_y1 = d_rCy + d_rR * Math.Sin(d_rSa);
                double d_x2 = d_rCx + d_rR * Math.Cos(d_rEa);
                double d_y2 = d_rCy + d_rR * Math.Sin(d_rEa);

                // This compares the Manhattan distance from polygon point 0 to the start-angle
                // point against its distance to the end-angle point. If point 0 is closer to the
                // start, the row writes point 0 and then point 2; otherwise it writes point 2 and
                // then point 0, so the written start always sits at the fitted start angle.
                // Continuing the example, point 0 at (1000,0) is 0 from the start point and is
                // written first. A tie falls to the reversed order.
                if (Math.Abs(beamData.CordinatesPoly.PointAry[0].X - d_x1) + Math.Abs(beamData.CordinatesPoly.PointAry[0].Y - d_y1) <
                    Math.Abs(beamData.CordinatesPoly.PointAry[0].X - d_x2) + Math.Abs(beamData.CordinatesPoly.PointAry[0].Y - d_y2))
                {
                    // 部材始点X座標
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].X);
                    // Z values are copied straight from the polygon points, since the fit uses
                    // only XY, so each end keeps its own height.
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].Y);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].Z);

                    // 部材終点X座標
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[2].X);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[2].Y);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[2].Z);
                }
                else
                {
                    // 部材始点X座標
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[2].X);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[2].Y);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[2].Z);

                    // 部材終点X座標
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].X);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].Y);
                    sRetData += connectCsvTextDouble(true, true, beamData.CordinatesPoly.PointAry[0].Z);
                }

                // 部材始点X座標
                sRetData += connectCsvTextString(true, 0, "");
                // Blank fields hold the positions of columns this row leaves empty. There are
                // twenty-five of them before the centre X, and that count is what puts the centre,
                // radius and arc flag in their columns.
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 部材終点X座標
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 天端勾配
                sRetData += connectCsvTextString(true, 0, "");

                // 底端勾配
                sRetData += connectCsvTextString(true, 0, "");

                // 天端始点レベル
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 天端終点レベル
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // せいＨ
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 偏芯
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 部材中心X座標
                sRetData += connectCsvTextDouble(true, true, d_rCx);

                // 部材中心Y座標
                sRetData += connectCsvTextDouble(true, true, d_rCy);

                // 円弧半径R
                sRetData += connectCsvTextDouble(true, true, d_rR);

                // 材料区分
                sRetData += connectCsvTextString(true, 0, "");

                // 円弧フラグ
                sRetData += connectCsvTextString(true, 0, "1");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, beamData.ID);
            }
            catch (Exception ex)
            {
                // Only the message is printed and the exception is not rethrown, so the caller
                // still receives whatever part of the row was built.
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 梁→CSVデータ作成
        // 梁データ ＋ 梁開口
        private string getCsvLineBeamOpening(int buildingCode, int buzaiNo, int beamOpeningNo, int openingNo, Beam beamData, Opening openingData)
        {
            // Builds one row for an opening in a beam. It writes the beam code derived from the
            // beam's profile name, the member, member-opening and opening numbers, the opening's
            // centre, the swept solid's centre X and Y, a rotation in degrees, the opening's
            // position class and the opening ID.
            string sRetData = "";

            try
            {
                // 形状名の取得
                string sProfileName = "";
                // This is the same three-step name lookup as in the arc beam row. Here the name
                // only selects the code, because the name itself is not written.
                if (beamData.Property[0].Value != null && beamData.Property[0].Value != "")
                {
                    sProfileName = beamData.Property[0].Value;
                }
                else if (beamData.SweptSolid.ProfileName != null && beamData.SweptSolid.ProfileName != "")
                {
                    sProfileName = beamData.SweptSolid.ProfileName;
                }
                else
                {
                    // 名前の取得
                    sProfileName = beamData.Name;
                }

                // 梁の種類
                int iBeamKind = 31;
                // This is the same ordered substring test as in the arc beam row, so an opening
                // row carries the same code from 31 to 34 as its beam's header row would.
                if (sProfileName.IndexOf("FG") > -1)
                {
                    // FG
                    iBeamKind = 31;
                }
                else if (sProfileName.IndexOf("FB") > -1)
                {
                    // FB
                    iBeamKind = 32;
                }
                else if (sProfileName.IndexOf("G") > -1)
                {
                    // G
                    iBeamKind = 33;
                }
                else if (sProfileName.IndexOf("B") > -1)
                {
                    // B
                    iBeamKind = 34;
                }

                // 角度の計算
                double d_rRot = 0.0;
                // The rotation stays 0 when the swept solid has no reference direction. Otherwise
                // MtVectAng takes (0,0) and (DirX, DirZ), so the X and Z components of the
                // direction set the angle and DirY plays no part.
                if (openingData.SweptSolid.RefDirection != null)
                {
                    double d_rRadian = CADCalc.MtVectAng(0, 0, openingData.SweptSolid.RefDirection.DirX, openingData.SweptSolid.RefDirection.DirZ);
                    // The angle is converted from radians to degrees by dividing by pi to eight
                    // decimals and multiplying by 180. A negative result is raised by 360, so the
                    // written value is never negative. For example, -1.5707963 rad gives about
                    // -90, which is written as about 270.
                    d_rRot = (d_rRadian / 3.14159265) * 180.0;
                    if (d_rRot < 0)
                    {
                        d_rRot += 360.0;
                    }
                }

                // 建物ｺｰﾄﾞ、開口認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 開口記号
                sRetData += connectCsvTextInt(true, iBeamKind);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 部材開口No
                sRetData += connectCsvTextInt(true, beamOpeningNo);

                // 開口No
                sRetData += connectCsvTextInt(true, openingNo);

                // 開口部中心座標X
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.X);
                // The opening centre is written as full XYZ, followed by only X and Y of the swept
                // solid's centre; the wall opening rows write X and Z in those columns instead.
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.Y);
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.Z);

                // 開口部回転体中心座標X
                sRetData += connectCsvTextDouble(true, true, openingData.SweptSolid.CenterPoint.X);
                sRetData += connectCsvTextDouble(true, true, openingData.SweptSolid.CenterPoint.Y);

                // 開口部回転角度
                sRetData += connectCsvTextDouble(true, true, d_rRot);

                // 位置区分
                sRetData += connectCsvTextInt(true, openingData.OpeningPosition);

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, openingData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }
        #endregion

        #region [床関連]

        // 床・基礎版→CSVデータ作成
        // 床データ ＋ 床開口(なし)
        // 床データ ＋ 基礎版床開口
        // 基礎版データ ＋ 床開口(なし)
        // 基礎版データ ＋ 床開口
        private string getCsvLineSlab(int buildingCode, int floorCode, int buzaiNo, Slab slabData)
        {
            // Builds the header row for a slab or foundation slab. It writes a code chosen from
            // the slab type, the member number, the mark from getSlabMark, the floor, the member
            // number again, an empty material field and the slab ID. Unlike the beam row, the
            // floor code comes after the name here.
            string sRetData = "";

            try
            {
                // 床タイプ
                string sMark = slabData.getSlabMark();

                // 床・基礎版の認識
                int iDataKind = 0;
                // Type 床 maps to 41 and 礎版 maps to 42; any other type falls back to 41, so an
                // unrecognised slab is written as a floor. The same switch is repeated in every
                // slab method, so a new type must be added to all of them to keep header, edge and
                // opening rows in agreement.
                switch (slabData.getSlabType())
                {
                case SlabType.床:
                    // 床
                    iDataKind = 41;
                    break;

                case SlabType.礎版:
                    // 基礎版
                    iDataKind = 42;
                    break;
                default:
                    iDataKind = 41;
                    break;
                }

                // 建物ｺｰﾄﾞ
                sRetData += connectCsvTextInt(false, buildingCode);

                // 床／基礎版
                sRetData += connectCsvTextInt(true, iDataKind);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 形状名
                // ごみ取り保存
                sRetData += connectCsvTextString(true, 32, sMark);

                // 階
                sRetData += connectCsvTextInt(true, floorCode);

                // 部材No(重複)
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 材料No
                sRetData += connectCsvTextString(true, 0, "");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, slabData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 床・基礎版→CSVデータ作成
        // 床データ ＋ 床開口(なし)
        // 床データ ＋ 基礎版床開口
        // 基礎版データ ＋ 床開口(なし)
        // 基礎版データ ＋ 床開口
        private string getCsvLineSlabCordinates(int buildingCode, int floorCode, int buzaiNo, int cordinatesNo, Slab slabData)
        {
            // Builds one straight edge row of a slab outline; cordinatesNo numbers the edge. The
            // arc centre, radius and angle columns are left empty.
            string sRetData = "";

            try
            {
                // 床タイプ
                string sMark = slabData.getSlabMark();

                // 床・基礎版の認識
                int iDataKind = 0;
                switch (slabData.getSlabType())
                {
                case SlabType.床:
                    // 床
                    iDataKind = 41;
                    break;

                case SlabType.礎版:
                    // 基礎版
                    iDataKind = 42;
                    break;
                default:
                    iDataKind = 41;
                    break;
                }

                // 建物ｺｰﾄﾞ
                sRetData += connectCsvTextInt(false, buildingCode);

                // 床／基礎版
                sRetData += connectCsvTextInt(true, iDataKind);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 座標No
                sRetData += connectCsvTextInt(true, cordinatesNo);

                // 直線座標始点X
                int iCordinatesIndex = GetCordinatesIndex(slabData.CordinatesPoly, cordinatesNo) + 1;
                // iCordinatesIndex holds GetCordinatesIndex's result plus one, so the edge runs
                // from the point at the returned index to the next point. For example, a returned
                // 3 gives iCordinatesIndex 4, a start of PointAry[3] and an end of PointAry[4]. A
                // point after the returned index must exist, or the row is cut short after the
                // coordinate number.
                sRetData += connectCsvTextDouble(true, true, slabData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X);
                sRetData += connectCsvTextDouble(true, true, slabData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y);
                sRetData += connectCsvTextDouble(true, true, slabData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Z);

                // 直線座標終点X
                sRetData += connectCsvTextDouble(true, true, slabData.CordinatesPoly.PointAry[iCordinatesIndex].X);
                sRetData += connectCsvTextDouble(true, true, slabData.CordinatesPoly.PointAry[iCordinatesIndex].Y);
                sRetData += connectCsvTextDouble(true, true, slabData.CordinatesPoly.PointAry[iCordinatesIndex].Z);

                // 円弧座標中心X
                sRetData += connectCsvTextString(true, 0, "");
                // Three blank centre fields, plus the radius and start-angle blanks below, give
                // five empty arc columns for a straight edge; the floor code goes in the column
                // after them.
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 円弧半径R
                sRetData += connectCsvTextString(true, 0, "");

                // 円弧始角角度
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙX
                sRetData += connectCsvTextInt(true, floorCode);

                // 法線ﾍﾞｸﾄﾙY
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙZ
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面X
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面Y
                sRetData += connectCsvTextString(true, 0, "");
                // This is the last column before the ID. The footing arc row writes 1 in the
                // matching column, while straight rows leave it blank.
                sRetData += connectCsvTextString(true, 0, "");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, slabData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 部分基礎床→床→CSVデータ作成
        // 床データ ＋ 床開口(なし)
        private string getCsvLineSlabFootingFloor(int buildingCode, int floorCode, int buzaiNo, Footing footingData)
        {
            // Builds the header row for a partial footing slab. It uses the slab header layout,
            // but the code is fixed to the text 42 and the name comes from the footing's property,
            // profile or element name instead of a slab mark.
            string sRetData = "";

            try
            {
                // 形状名の取得
                string sProfileName = "";
                // This is the same three-step name fallback as in the beam rows. An empty Property
                // array throws here, before any append, and leaves the row empty.
                if (footingData.Property[0].Value != null && footingData.Property[0].Value != "")
                {
                    sProfileName = footingData.Property[0].Value;
                }
                else if (footingData.SweptSolid.ProfileName != null && footingData.SweptSolid.ProfileName != "")
                {
                    sProfileName = footingData.SweptSolid.ProfileName;
                }
                else
                {
                    // 名前の取得
                    sProfileName = footingData.Name;
                }

                // 建物ｺｰﾄﾞ
                sRetData += connectCsvTextInt(false, buildingCode);

                // 部分基礎床
                sRetData += connectCsvTextString(true, 2, "42");

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 形状名
                sRetData += connectCsvTextString(true, 32, sProfileName);

                // 階
                sRetData += connectCsvTextInt(true, floorCode);

                // 部材No(重複)
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 材料No
                sRetData += connectCsvTextString(true, 0, "");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, footingData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 部分基礎床→床→CSVデータ作成
        // 床データ ＋ 床開口(なし)
        private string getCsvLineSlabCordinatesFootingFloor(int buildingCode, int floorCode, int buzaiNo, int cordinatesNo, Footing footingData)
        {
            // Builds a straight edge row for a partial footing outline. It matches the slab edge
            // row column for column, except that the code is fixed to 42 and the points are read
            // from the footing's polygon.
            string sRetData = "";

            try
            {
                // 建物ｺｰﾄﾞ
                sRetData += connectCsvTextInt(false, buildingCode);

                // 部分基礎床
                sRetData += connectCsvTextString(true, 2, "42");

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 座標No
                sRetData += connectCsvTextInt(true, cordinatesNo);

                // 直線座標始点X
                int iCordinatesIndex = GetCordinatesIndex(footingData.CordinatesPoly, cordinatesNo) + 1;
                // As in the slab edge row, the edge starts at the point GetCordinatesIndex returns
                // and ends at the next one.
                sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X);
                sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y);
                sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Z);

                // 直線座標終点X
                sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex].X);
                sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex].Y);
                sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex].Z);

                // 円弧座標中心X
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 円弧半径R
                sRetData += connectCsvTextString(true, 0, "");

                // 円弧始角角度
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙX
                sRetData += connectCsvTextInt(true, floorCode);

                // 法線ﾍﾞｸﾄﾙY
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙZ
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面X
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面Y
                sRetData += connectCsvTextString(true, 0, "");
                // This last column before the ID stays blank here, while the footing arc row
                // writes 1 in the same column.
                sRetData += connectCsvTextString(true, 0, "");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, footingData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 部分基礎床→床→CSVデータ作成
        // 床データ ＋ 床開口(なし)
        private string getCsvLineSlabCordinatesFootingFloorArc(int buildingCode, int floorCode, int buzaiNo, int cordinatesNo, Footing footingData)
        {
            // Builds an arc edge row for a partial footing outline. Three consecutive polygon
            // points define the arc, the outer two are written in start-angle order, and the
            // centre and radius fill the three columns after the floor code. The row has as many
            // columns as the straight footing edge row, with the floor code in the same column.
            string sRetData = "";

            try
            {
                // 建物ｺｰﾄﾞ
                sRetData += connectCsvTextInt(false, buildingCode);

                // 部分基礎床
                sRetData += connectCsvTextString(true, 2, "42");

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 座標No
                sRetData += connectCsvTextInt(true, cordinatesNo);

                // 各点の中心点を求める
                double d_rCx = 0.0;
                double d_rCy = 0.0;
                double d_rR = 0.0;
                double d_rSa = 0.0;
                double d_rEa = 0.0;
                // Adding one makes iCordinatesIndex the middle point. The arc uses the points
                // before, at and after it, so the returned index must leave two more points in the
                // array; for example, a returned 2 uses PointAry[2], [3] and [4].
                int iCordinatesIndex = GetCordinatesIndex(footingData.CordinatesPoly, cordinatesNo) + 1;
                // Only X and Y of the three points reach the fit; their Z values are written
                // unchanged below.
                CADCalc.Mt3pArc(
                    footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y,
                    footingData.CordinatesPoly.PointAry[iCordinatesIndex].X, footingData.CordinatesPoly.PointAry[iCordinatesIndex].Y,
                    footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].X, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].Y,
                    ref d_rCx, ref d_rCy, ref d_rR, ref d_rSa, ref d_rEa);

                // The start-angle and end-angle points are rebuilt as in the beam arc row, to
                // decide which outer point to write first.
                double d_x1 = d_rCx + d_rR * Math.Cos(d_rSa);
                double d_y1 = d_rCy + d_rR * Math.Sin(d_rSa);
                double d_x2 = d_rCx + d_rR * Math.Cos(d_rEa);
                double d_y2 = d_rCy + d_rR * Math.Sin(d_rEa);

                // If the first of the three points lies nearer the start-angle point, the order is
                // first point then third point; otherwise it is third then first. The middle point
                // is never written, because it only fixes the arc.
                if (Math.Abs(footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X - d_x1) + Math.Abs(footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y - d_y1) <
                    Math.Abs(footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X - d_x2) + Math.Abs(footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y - d_y2))
                {
                    // 円弧座標始点X
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Z);

                    // 円弧座標終点X
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].X);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].Y);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].Z);
                }
                else
                {
                    // 円弧座標始点X
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].X);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].Y);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex + 1].Z);

                    // 円弧座標終点X
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].X);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Y);
                    sRetData += connectCsvTextDouble(true, true, footingData.CordinatesPoly.PointAry[iCordinatesIndex - 1].Z);
                }

                // 直線座標始点X
                sRetData += connectCsvTextString(true, 0, "");
                // Together with the blank just above and the three that follow, this gives five
                // blank columns between the end points and the floor code, as many as in the
                // straight edge row.
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 直線座標終点X
                sRetData += connectCsvTextString(true, 0, "");
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙX
                sRetData += connectCsvTextInt(true, floorCode);

                // 法線ﾍﾞｸﾄﾙY
                sRetData += connectCsvTextDouble(true, true, d_rCx);
                // Centre X from the line above, then centre Y and the radius from the fit, fill
                // the three columns after the floor code, which the straight edge row leaves
                // blank. The literal 1 two columns later sits where the straight row leaves a
                // blank.
                sRetData += connectCsvTextDouble(true, true, d_rCy);
                sRetData += connectCsvTextDouble(true, true, d_rR);

                // 法線ﾍﾞｸﾄﾙZ
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面X
                sRetData += connectCsvTextString(true, 0, "1");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, footingData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 床・基礎版→CSVデータ作成
        // 床データ ＋ 床開口
        // 基礎版データ ＋ 床開口
        private string getCsvLineSlabOpening(int buildingCode, int buzaiNo, int slabOpeningNo, int openingNo, Slab slabData, Opening openingData)
        {
            // Builds one row for an opening in a slab or foundation slab. It writes the slab's 41
            // or 42 code, the member, member-opening and opening numbers, the opening's centre,
            // the swept solid's centre X and Y, a rotation, a position class of 5 and the opening
            // ID.
            string sRetData = "";

            try
            {
                // 床タイプ
                string sMark = slabData.getSlabMark();

                // 床・基礎版の認識
                int iDataKind = 0;
                switch (slabData.getSlabType())
                {
                case SlabType.床:
                    // 床
                    iDataKind = 41;
                    break;

                case SlabType.礎版:
                    // 基礎版
                    iDataKind = 42;
                    break;
                default:
                    iDataKind = 41;
                    break;
                }

                // 角度の計算
                double d_rRot = 0.0;
                // The rotation is computed only when the swept solid has a reference direction.
                // The angle itself comes from MtVectAng over the opening polygon's first two
                // points, PointAry[0] and PointAry[1], so such an opening needs at least two
                // polygon points.
                if (openingData.SweptSolid.RefDirection != null)
                {
                    double d_rRadian = CADCalc.MtVectAng(
                        openingData.CordinatesPoly.PointAry[0].X, openingData.CordinatesPoly.PointAry[0].Y,
                        openingData.CordinatesPoly.PointAry[1].X, openingData.CordinatesPoly.PointAry[1].Y);
                    // This is the same conversion to non-negative degrees as in the beam opening
                    // row.
                    d_rRot = (d_rRadian / 3.14159265) * 180.0;
                    if (d_rRot < 0)
                    {
                        d_rRot += 360.0;
                    }
                }

                // 建物ｺｰﾄﾞ、開口認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 開口記号
                sRetData += connectCsvTextInt(true, iDataKind);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 部材開口No
                sRetData += connectCsvTextInt(true, slabOpeningNo);

                // 開口No
                sRetData += connectCsvTextInt(true, openingNo);

                // 開口部中心座標X
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.X);
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.Y);
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.Z);

                // 開口部回転体中心座標X
                sRetData += connectCsvTextDouble(true, true, openingData.SweptSolid.CenterPoint.X);
                // Only X and Y of the swept solid's centre are written, as in the beam opening
                // row.
                sRetData += connectCsvTextDouble(true, true, openingData.SweptSolid.CenterPoint.Y);

                // 開口部回転角度
                sRetData += connectCsvTextDouble(true, true, d_rRot);

                // 位置区分
                sRetData += connectCsvTextInt(true, 5);

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, openingData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 床・基礎版→CSVデータ作成
        // 床データ ＋ 床開口(なし)
        // 基礎版データ ＋ 床開口(なし)
        private string getCsvLineSlabOpeningObject(int buildingCode, int buzaiNo, int slabOpeningNo, int openingNo, Slab slabData, PolyPoints cordinatesPoly, string id)
        {
            // Builds a row for a slab opening that is given as an outline polygon and an ID rather
            // than an Opening object. The reference point is the centre of the outline's bounding
            // box, and the rectangle fields hold that centre's offset from the slab outline's
            // lowest X and Y.
            string sRetData = "";

            try
            {
                // 床タイプ
                string sMark = slabData.getSlabMark();

                // 床・基礎版の認識
                int iDataKind = 0;
                switch (slabData.getSlabType())
                {
                case SlabType.床:
                    // 床
                    iDataKind = 41;
                    break;

                case SlabType.礎版:
                    // 基礎版
                    iDataKind = 42;
                    break;
                default:
                    iDataKind = 41;
                    break;
                }

                // 角度の計算
                double d_rRot = 0.0;
                // X1, Y1 and Z1 track the minimums and X2, Y2 and Z2 the maximums. All six start
                // from the first point, so no sentinel values are needed; with no points they stay
                // 0 and the centre ends up at the origin.
                double d_rX1 = 0.0;
                double d_rX2 = 0.0;
                double d_rY1 = 0.0;
                double d_rY2 = 0.0;
                double d_rZ1 = 0.0;
                double d_rZ2 = 0.0;
                for (int i = 0; i < cordinatesPoly.PointAry.Length; i++)
                {
                    if (i == 0)
                    {
                        d_rX1 = cordinatesPoly.PointAry[i].X;
                        d_rX2 = cordinatesPoly.PointAry[i].X;
                        d_rY1 = cordinatesPoly.PointAry[i].Y;
                        d_rY2 = cordinatesPoly.PointAry[i].Y;
                        d_rZ1 = cordinatesPoly.PointAry[i].Z;
                        d_rZ2 = cordinatesPoly.PointAry[i].Z;
                    }
                    else
                    {
                        if (d_rX1 > cordinatesPoly.PointAry[i].X)
                        {
                            d_rX1 = cordinatesPoly.PointAry[i].X;
                        }
                        if (d_rX2 < cordinatesPoly.PointAry[i].X)
                        {
                            d_rX2 = cordinatesPoly.PointAry[i].X;
                        }
                        if (d_rY1 > cordinatesPoly.PointAry[i].Y)
                        {
                            d_rY1 = cordinatesPoly.PointAry[i].Y;
                        }
                        if (d_rY2 < cordinatesPoly.PointAry[i].Y)
                        {
                            d_rY2 = cordinatesPoly.PointAry[i].Y;
                        }
                        if (d_rZ1 > cordinatesPoly.PointAry[i].Z)
                        {
                            d_rZ1 = cordinatesPoly.PointAry[i].Z;
                        }
                        if (d_rZ2 < cordinatesPoly.PointAry[i].Z)
                        {
                            d_rZ2 = cordinatesPoly.PointAry[i].Z;
                        }
                    }
                }

                // The centre is the midpoint of the bounding box in X and Y, while Z takes the
                // lowest point. For example, points (100,200,3000), (300,200,3000), (300,400,3000)
                // and (100,400,3000) give a centre of (200,300,3000).
                double d_rCX = (d_rX1 + d_rX2) / 2;
                double d_rCY = (d_rY1 + d_rY2) / 2;
                double d_rCZ = d_rZ1;

                // This loop reuses X1 and Y1 for the slab outline's lowest X and Y; the opening's
                // own minimums are no longer needed once the centre is fixed. If the slab outline
                // has no points, X1 and Y1 keep the opening's minimums.
                for (int i = 0; i < slabData.CordinatesPoly.PointAry.Length; i++)
                {
                    if (i == 0)
                    {
                        d_rX1 = slabData.CordinatesPoly.PointAry[i].X;
                        d_rY1 = slabData.CordinatesPoly.PointAry[i].Y;
                    }
                    else
                    {
                        if (d_rX1 > slabData.CordinatesPoly.PointAry[i].X)
                        {
                            d_rX1 = slabData.CordinatesPoly.PointAry[i].X;
                        }
                        if (d_rY1 > slabData.CordinatesPoly.PointAry[i].Y)
                        {
                            d_rY1 = slabData.CordinatesPoly.PointAry[i].Y;
                        }
                    }
                }

                // These are the offsets of the opening centre from the slab's lowest X and Y.
                // Continuing the example with a slab whose lowest X and Y are 0 and 50, the
                // offsets are 200 and 250. The centre itself is written as an absolute point in
                // the fields before them.
                double d_rRectX = d_rCX - d_rX1;
                double d_rRectY = d_rCY - d_rY1;

                // 建物ｺｰﾄﾞ、開口認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 開口記号
                sRetData += connectCsvTextInt(true, iDataKind);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 部材開口No
                sRetData += connectCsvTextInt(true, slabOpeningNo);

                // 開口No
                sRetData += connectCsvTextInt(true, openingNo);

                // 矩形開口ユーザーポイント
                sRetData += connectCsvTextDouble(true, true, d_rCX);
                sRetData += connectCsvTextDouble(true, true, d_rCY);
                sRetData += connectCsvTextDouble(true, true, d_rCZ);

                // 矩形開口座標
                sRetData += connectCsvTextDouble(true, true, d_rRectX);
                sRetData += connectCsvTextDouble(true, true, d_rRectY);

                // 開口部回転角度
                sRetData += connectCsvTextDouble(true, true, d_rRot);

                // 位置区分
                sRetData += connectCsvTextInt(true, 5);

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        #endregion

        #region [壁関連]

        // 壁→CSVデータ作成
        // 壁データ ＋ 壁開口
        private string getCsvLineWall(int buildingCode, int floorCode, int buzaiNo, Wall wallData)
        {
            // Builds the header row for a wall. It writes the fixed code 51, the member number,
            // the profile or element name, the floor, the member number again, an empty material
            // field, the wall's Height and its ID. Unlike in beam rows, the name is written but
            // does not choose the code.
            string sRetData = "";

            try
            {
                // 形状名の取得
                string sProfileName = "";
                // This is the same property, profile and element-name fallback as in the beam
                // rows.
                if (wallData.Property[0].Value != null && wallData.Property[0].Value != "")
                {
                    sProfileName = wallData.Property[0].Value;
                }
                else if (wallData.SweptSolid.ProfileName != null && wallData.SweptSolid.ProfileName != "")
                {
                    sProfileName = wallData.SweptSolid.ProfileName;
                }
                else
                {
                    // 名前の取得
                    sProfileName = wallData.Name;
                }

                // 建物ｺｰﾄﾞ、壁ＣＡＤ認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 梁記号
                sRetData += connectCsvTextInt(true, 51);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 形状名
                // ごみ取り保存
                sRetData += connectCsvTextString(true, 32, sProfileName);

                // 階ｺｰﾄﾞ
                sRetData += connectCsvTextInt(true, floorCode);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 材料No
                sRetData += connectCsvTextString(true, 0, "");

                // 壁芯から天端の高さ
                sRetData += connectCsvTextDouble(true, true, wallData.Height);

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, wallData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 壁→CSVデータ作成
        // 壁データ ＋ 壁開口
        private string getCsvLineWallCordinates(int buildingCode, int floorCode, int buzaiNo, int cordinatesNo, PolyPoints wallPoly, Wall wallData)
        {
            // Builds a straight segment row for a wall from a polyline passed separately from the
            // wall. Only its first two points are read, so cordinatesNo just labels the row and
            // the caller must pass the segment's own points.
            string sRetData = "";

            try
            {
                // 建物ｺｰﾄﾞ、壁ＣＡＤ認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 梁記号
                sRetData += connectCsvTextInt(true, 51);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 座標No
                sRetData += connectCsvTextInt(true, cordinatesNo);

                // 直線座標始点X
                sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].X);
                sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].Y);
                sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].Z);

                // 直線座標終点X
                sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[1].X);
                sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[1].Y);
                sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[1].Z);

                // 円弧座標中心X
                sRetData += connectCsvTextString(true, 0, "");

                // 階ｺｰﾄﾞ
                sRetData += connectCsvTextInt(true, floorCode);

                // 法線ﾍﾞｸﾄﾙX
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙY
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙZ
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面X
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面Y
                sRetData += connectCsvTextString(true, 0, "");

                // 壁開口
                sRetData += connectCsvTextString(true, 0, "");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, wallData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 壁→CSVデータ作成
        // 壁データ ＋ 壁開口
        private string getCsvLineWallCordinatesArc(int buildingCode, int floorCode, int buzaiNo, int cordinatesNo, PolyPoints wallPoly, Wall wallData)
        {
            // Builds an arc segment row for a wall from the first three points of the given
            // polyline. The outer two points are written in start-angle order, followed by a
            // blank, the floor code, a blank, the centre and radius, a blank and the literal 1.
            // This matches the straight wall row's column count, with the floor code in the same
            // column and 1 where the straight row leaves its last field blank.
            string sRetData = "";

            try
            {
                // 建物ｺｰﾄﾞ、壁ＣＡＤ認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 梁記号
                sRetData += connectCsvTextInt(true, 51);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 座標No
                sRetData += connectCsvTextInt(true, cordinatesNo);

                // 中心点を求める
                double d_rCx = 0.0;
                double d_rCy = 0.0;
                double d_rR = 0.0;
                double d_rSa = 0.0;
                double d_rEa = 0.0;
                // The fit uses XY only. wallPoly must hold at least three points, and index 1 is
                // the point on the arc between the two ends.
                CADCalc.Mt3pArc(
                    wallPoly.PointAry[0].X, wallPoly.PointAry[0].Y,
                    wallPoly.PointAry[1].X, wallPoly.PointAry[1].Y,
                    wallPoly.PointAry[2].X, wallPoly.PointAry[2].Y,
                    ref d_rCx, ref d_rCy, ref d_rR, ref d_rSa, ref d_rEa);

                double d_x1 = d_rCx + d_rR * Math.Cos(d_rSa);
                double d_y1 = d_rCy + d_rR * Math.Sin(d_rSa);
                double d_x2 = d_rCx + d_rR * Math.Cos(d_rEa);
                double d_y2 = d_rCy + d_rR * Math.Sin(d_rEa);

                // The same nearest-to-start test as in the beam arc row decides whether point 0 or
                // point 2 is written first.
                if (Math.Abs(wallPoly.PointAry[0].X - d_x1) + Math.Abs(wallPoly.PointAry[0].Y - d_y1) <
                    Math.Abs(wallPoly.PointAry[0].X - d_x2) + Math.Abs(wallPoly.PointAry[0].Y - d_y2))
                {
                    // 円弧座標始点X
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].X);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].Y);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].Z);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[2].X);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[2].Y);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[2].Z);
                }
                else
                {
                    // 円弧座標始点X
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[2].X);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[2].Y);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[2].Z);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].X);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].Y);
                    sRetData += connectCsvTextDouble(true, true, wallPoly.PointAry[0].Z);
                }

                // 階ｺｰﾄﾞ
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙX
                sRetData += connectCsvTextInt(true, floorCode);

                // 法線ﾍﾞｸﾄﾙY
                sRetData += connectCsvTextString(true, 0, "");

                // 法線ﾍﾞｸﾄﾙZ
                sRetData += connectCsvTextDouble(true, true, d_rCx);
                // Centre Y and the radius follow centre X from the line above, filling columns
                // that the straight wall row leaves blank.
                sRetData += connectCsvTextDouble(true, true, d_rCy);
                sRetData += connectCsvTextDouble(true, true, d_rR);

                // 開口部中心射影面X
                sRetData += connectCsvTextString(true, 0, "");

                // 開口部中心射影面Y
                sRetData += connectCsvTextString(true, 0, "1");

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, wallData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 壁→CSVデータ作成
        // 壁データ ＋ 壁開口
        private string getCsvLineWallOpening(int buildingCode, int buzaiNo, int wallOpeningNo, int openingNo, Wall wallData, Opening openingData)
        {
            // Builds one row for an opening in a wall with the fixed code 51. It differs from the
            // beam opening row in that code and in writing the swept solid centre's X and Z rather
            // than X and Y.
            string sRetData = "";

            try
            {
                // 角度の計算
                double d_rRot = 0.0;
                // The rotation comes from the reference direction's X and Z components and is
                // converted to non-negative degrees as in the beam opening row. Without a
                // reference direction it is 0.
                if (openingData.SweptSolid.RefDirection != null)
                {
                    double d_rRadian = CADCalc.MtVectAng(0, 0, openingData.SweptSolid.RefDirection.DirX, openingData.SweptSolid.RefDirection.DirZ);
                    d_rRot = (d_rRadian / 3.14159265) * 180.0;
                    if (d_rRot < 0)
                    {
                        d_rRot += 360.0;
                    }
                }

                // 建物ｺｰﾄﾞ、開口認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 開口記号
                sRetData += connectCsvTextInt(true, 51);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 部材開口No
                sRetData += connectCsvTextInt(true, wallOpeningNo);

                // 開口No
                sRetData += connectCsvTextInt(true, openingNo);

                // 開口部中心座標X
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.X);
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.Y);
                sRetData += connectCsvTextDouble(true, true, openingData.CenterPoint.Z);

                // 開口部回転体中心座標X
                sRetData += connectCsvTextDouble(true, true, openingData.SweptSolid.CenterPoint.X);
                // Here Z, not Y, is the second swept solid centre coordinate written.
                sRetData += connectCsvTextDouble(true, true, openingData.SweptSolid.CenterPoint.Z);

                // 開口部回転角度
                sRetData += connectCsvTextDouble(true, true, d_rRot);

                // 位置区分
                sRetData += connectCsvTextInt(true, openingData.OpeningPosition);

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, openingData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }

        // 壁→CSVデータ作成
        // 壁データ ＋ 壁開口
        private string getCsvLineWallOpeningDoor(int buildingCode, int buzaiNo, int wallOpeningNo, int openingNo, Wall wallData, Door doorData)
        {
            // Builds a wall opening row from a door instead of an Opening. It reads the same
            // members (centre, swept solid centre, reference direction, position class and ID), so
            // the row matches getCsvLineWallOpening field for field. Any change to one of these
            // two layouts needs the same change in the other.
            string sRetData = "";

            try
            {
                // 角度の計算
                double d_rRot = 0.0;
                // If the door's swept solid is null, reading its reference direction throws before
                // anything is appended, so an empty string is returned.
                if (doorData.SweptSolid.RefDirection != null)
                {
                    // The door's rotation uses DirX and DirZ, the same components as the wall
                    // opening rotation.
                    double d_rRadian = CADCalc.MtVectAng(0, 0, doorData.SweptSolid.RefDirection.DirX, doorData.SweptSolid.RefDirection.DirZ);
                    d_rRot = (d_rRadian / 3.14159265) * 180.0;
                    if (d_rRot < 0)
                    {
                        d_rRot += 360.0;
                    }
                }

                // 建物ｺｰﾄﾞ、開口認識
                sRetData += connectCsvTextInt(false, buildingCode);

                // 開口記号
                sRetData += connectCsvTextInt(true, 51);

                // 部材No
                sRetData += connectCsvTextInt(true, buzaiNo);

                // 部材開口No
                sRetData += connectCsvTextInt(true, wallOpeningNo);

                // 開口No
                sRetData += connectCsvTextInt(true, openingNo);

                // 開口部中心座標X
                sRetData += connectCsvTextDouble(true, true, doorData.CenterPoint.X);
                sRetData += connectCsvTextDouble(true, true, doorData.CenterPoint.Y);
                sRetData += connectCsvTextDouble(true, true, doorData.CenterPoint.Z);

                // 開口部回転体中心座標X
                sRetData += connectCsvTextDouble(true, true, doorData.SweptSolid.CenterPoint.X);
                sRetData += connectCsvTextDouble(true, true, doorData.SweptSolid.CenterPoint.Z);

                // 開口部回転角度
                sRetData += connectCsvTextDouble(true, true, d_rRot);

                // 位置区分
                sRetData += connectCsvTextInt(true, doorData.OpeningPosition);

                // ボクセル情報
                sRetData += connectCsvTextString(true, 9, doorData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return sRetData;
        }
        #endregion
    }
}
