/*
 * Builds one CSV row per call for a construction quantity system, each from one model element or
 * one reference record: door and window openings, opening connections, finish and material lists,
 * rooms, room outline segments and arcs, and per-room finish rows. Each method works out its
 * numbers first, then appends fields in a fixed order through connectCsvTextInt,
 * connectCsvTextString and connectCsvTextDouble, passing false only for the first field. Openings
 * and rooms share one pattern for areas: measure the outline's side lengths, treat four sides with
 * equal opposite pairs as a rectangle (length × width), and otherwise use CADCalc.GetAreaSize
 * scaled by 0.000001. No state is shared between methods; each reads only its arguments. Every
 * method catches any exception, writes its message to the console and returns whatever text it had
 * built so far.
 */
using System;
using System.Xml.Serialization;

using System.Drawing;
using System.Drawing.Imaging;

using Microsoft.VisualBasic;

using AxCADBuilderLib;

using System.Windows.Forms;

namespace ZENSARA
{
    public partial class Elements
    {
        /// <summary>
        /// Builds the opening row for a door. The opening type comes from the swept solid, width
        /// and height come from PropertyOpening or the door's own sizes, and area and perimeter
        /// come from the outline. The row ends with the door ID. PropertyOpening is read at indexes
        /// 0 to 6, so a shorter array throws and the row comes back empty.
        /// </summary>
        private string getCsvLineDoor(int buildingCode, int openingNo, int openingSubNo, int openingKB, string buzaiCode, Door doorData)
        {
            string csvLine = "";
            try
            {
                // A radius above 0.1 always wins: the outline points are not looked at for a
                // circle. Otherwise a five-point outline is typed as a rectangle by point count
                // alone. Five points give four segments in the loop below.
                int openingType = 0;
                if (doorData.SweptSolid.Radius > 0.1)
                {
                    openingType = (int)OPENING_TYPE.CIRCLESHAPE;
                }
                else
                {
                    // A RECTANGLE type does not promise a rectangle area. If the four sides fail
                    // the equal-opposite-sides test below, the area still comes from GetAreaSize.
                    if (doorData.SweptSolid.CordinatesPoly.PointAry.Length == 5)
                    {
                        openingType = (int)OPENING_TYPE.RECTANGLE;
                    }
                    else
                    {
                        openingType = (int)OPENING_TYPE.POLYGON;
                    }
                }


                // Joining the two properties treats a null as empty, so the Name fallback runs
                // only when both are null or empty. Both properties are still written separately
                // near the end of the row.
                String floorType = doorData.PropertyOpening[5].Value + doorData.PropertyOpening[6].Value;
                if (floorType.Length == 0)
                {
                    floorType = doorData.Name;
                }

                // Width priority: a non-empty PropertyOpening[1] as typed, then OverallWidth if
                // above 0.1, then Width. The fallbacks round half away from zero, so an
                // OverallWidth of 899.5 becomes "900". The text is kept as a string, so a typed
                // value that is not a number reaches the row unchanged.
                String width = null;
                if (doorData.PropertyOpening[1].Value != null && !(doorData.PropertyOpening[1].Value == ""))
                {
                    width = doorData.PropertyOpening[1].Value;
                }
                else
                {
                    // An OverallWidth of 0 (or up to 0.1) counts as unset, so the plain Width is
                    // used instead.
                    if (doorData.OverallWidth > 0.1)
                    {
                        width = Math.Round(doorData.OverallWidth, MidpointRounding.AwayFromZero).ToString();
                    }
                    else
                    {
                        width = Math.Round(doorData.Width, MidpointRounding.AwayFromZero).ToString();
                    }
                };

                String height = null;
                if (doorData.PropertyOpening[2].Value != null && !(doorData.PropertyOpening[2].Value == ""))
                {
                    height = doorData.PropertyOpening[2].Value;
                }
                else
                {
                    if (doorData.OverallHeight > 0.1)
                    {
                        height = Math.Round(doorData.OverallHeight, MidpointRounding.AwayFromZero).ToString();
                    }
                    else
                    {
                        height = Math.Round(doorData.Height, MidpointRounding.AwayFromZero).ToString();
                    }
                };

                // Thickness and the value after it have no numeric fallback. A missing property
                // leaves an empty field rather than a computed size.
                String thickness = null;
                if (doorData.PropertyOpening[3].Value != null && !(doorData.PropertyOpening[3].Value == ""))
                {
                    thickness = doorData.PropertyOpening[3].Value;
                }
                else
                {
                    thickness = "";
                };

                String avobeHeight = null;
                if (doorData.PropertyOpening[4].Value != null && !(doorData.PropertyOpening[4].Value == ""))
                {
                    avobeHeight = doorData.PropertyOpening[4].Value;
                }
                else
                {
                    avobeHeight = "";
                };

                double peri = 0;
                double area = 0;

                // Circle case: peri = 2πr uses the radius exactly as stored, and area = πr² is
                // scaled by 0.000001 like the polygon branch. For example, r = 500 gives
                // peri ≈ 3141.59 and area ≈ 0.785398.
                if (openingType == (int)OPENING_TYPE.CIRCLESHAPE)
                {
                    peri = 6.2831853 * doorData.SweptSolid.Radius;
                    area = doorData.SweptSolid.Radius * doorData.SweptSolid.Radius * 3.14159265 * 0.000001;
                }
                else
                {
                    // There is one entry per segment between consecutive outline points, measured
                    // on the X and Z coordinates. A five-point outline therefore gives four
                    // lengths, and their sum becomes the first perimeter.
                    double[] length = new double[doorData.SweptSolid.CordinatesPoly.PointAry.Length - 1];

                    for (int i = 0; i < doorData.SweptSolid.CordinatesPoly.PointAry.Length - 1; i++)
                    {
                        length[i] = CADCalc.MtDist(doorData.SweptSolid.CordinatesPoly.PointAry[i].X,
                            doorData.SweptSolid.CordinatesPoly.PointAry[i].Z,
                            doorData.SweptSolid.CordinatesPoly.PointAry[i + 1].X,
                            doorData.SweptSolid.CordinatesPoly.PointAry[i + 1].Z);

                        // Each length goes through convertMMtoM and is then multiplied by 1000.
                        // The 0.1 tolerance test and the width/height formula below work on these
                        // scaled values.
                        length[i] = convertMMtoM(length[i]) * 1000;

                        peri += length[i];
                    }

                    // The rectangle test needs exactly four segments whose opposite sides differ
                    // by under 0.1. For example, sides 800, 2000, 800.05, 2000 pass, while a
                    // trapezoid with sides 800, 2000, 900, 2000 falls through to the polygon area.
                    if ((length.Length == 4) && (Math.Abs(length[0] - length[2]) < 0.1) && (Math.Abs(length[1] - length[3]) < 0.1))
                    {
                        // When both width and height read as numbers, they replace the measured
                        // outline. The perimeter becomes 2w + 2h, so width "800" and height "2000"
                        // give 5600, and the area is convertMMtoM(800) × convertMMtoM(2000).
                        if (VBStrings.IsNumeric(width) && VBStrings.IsNumeric(height))
                        {
                            peri = double.Parse(width) * 2 + double.Parse(height) * 2;

                            area = convertMMtoM(double.Parse(width)) * convertMMtoM(double.Parse(height));
                        }
                        else
                        {
                            // When width or height is not numeric, the measured sides give the
                            // area. Two adjacent sides, indexes 0 and 1, are multiplied, and the
                            // summed perimeter from the loop is kept.
                            area = convertMMtoM(length[0]) * convertMMtoM(length[1]);
                        }
                    }
                    else
                    {
                        // The outline is deep-copied so that overwriting Y with Z changes only the
                        // copy. The door's own points stay as they were for any later use.
                        PolyPoints tmpPoints = (PolyPoints)DeepCopyUtils.DeepCopy(doorData.SweptSolid.CordinatesPoly);

                        for (int i = 0; i < tmpPoints.PointAry.Length; i++)
                        {
                            // Z moves into Y so the area is taken from the same X/Z pairs the side
                            // lengths were measured from.
                            tmpPoints.PointAry[i].Y = tmpPoints.PointAry[i].Z;
                        }
                        area = CADCalc.GetAreaSize(tmpPoints);
                        // The factor 0.000001 turns square millimetres into square metres, putting
                        // this branch on the same footing as the rectangle branch, which
                        // multiplies two convertMMtoM values.
                        area *= 0.000001;
                    }
                }

                // Field order is fixed and positional. Inserting, removing or reordering any
                // append shifts every later column in the output.
                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)openingNo);
                csvLine += connectCsvTextInt(true, (int)openingSubNo);
                // The first PropertyOpening value goes in as its own field, separate from the
                // width and height taken from indexes 1 and 2.
                csvLine += connectCsvTextString(true, 10, doorData.PropertyOpening[0].Value);
                csvLine += connectCsvTextInt(true, (int)openingKB);
                csvLine += connectCsvTextString(true, 32, doorData.Classification);
                csvLine += connectCsvTextString(true, 32, floorType);
                csvLine += connectCsvTextString(true, 15, width);
                csvLine += connectCsvTextString(true, 15, height);
                csvLine += connectCsvTextInt(true, (int)openingType);
                csvLine += connectCsvTextString(true, 12, buzaiCode);
                // Area and perimeter pass different second flags to connectCsvTextDouble: false
                // for area and true for lengths. The same pairing is used in every method here.
                csvLine += connectCsvTextDouble(true, false, area);
                csvLine += connectCsvTextDouble(true, true, peri);
                csvLine += connectCsvTextString(true, 0, "");
                // This constant 1 is written into every door row whatever the input.
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 15, thickness);
                csvLine += connectCsvTextString(true, 15, avobeHeight);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // These two properties are the same ones joined into floorType above, written here
                // as separate fields.
                csvLine += connectCsvTextString(true, 30, doorData.PropertyOpening[5].Value);
                csvLine += connectCsvTextString(true, 30, doorData.PropertyOpening[6].Value);
                csvLine += connectCsvTextString(true, 9, doorData.ID);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing property index or an outline with fewer than two
                // points, is only logged. The caller gets the fields appended before the failure,
                // which may be an empty string.
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds the opening row for a window, with the same field layout as getCsvLineDoor. It
        /// works out the type, sizes, area and perimeter in the same way from Window members. The
        /// two methods are separate copies, so a change to one does not reach the other.
        /// </summary>
        private string getCsvLineWindow(int buildingCode, int openingNo, int openingSubNo, int openingKB, string buzaiCode, Window windowData)
        {
            string csvLine = "";
            try
            {
                int openingType = 0;
                // The same circle, rectangle and polygon split as for doors: a radius above 0.1
                // means a circle, and otherwise the point count decides.
                if (windowData.SweptSolid.Radius > 0.1)
                {
                    openingType = (int)OPENING_TYPE.CIRCLESHAPE;
                }
                else
                {
                    if (windowData.SweptSolid.CordinatesPoly.PointAry.Length == 5)
                    {
                        openingType = (int)OPENING_TYPE.RECTANGLE;
                    }
                    else
                    {
                        openingType = (int)OPENING_TYPE.POLYGON;
                    }
                }


                String floorType = windowData.PropertyOpening[5].Value + windowData.PropertyOpening[6].Value;
                if (floorType.Length == 0)
                {
                    floorType = windowData.Name;
                }

                String width = null;
                if (windowData.PropertyOpening[1].Value != null && !(windowData.PropertyOpening[1].Value == ""))
                {
                    width = windowData.PropertyOpening[1].Value;
                }
                else
                {
                    if (windowData.OverallWidth > 0.1)
                    {
                        width = Math.Round(windowData.OverallWidth, MidpointRounding.AwayFromZero).ToString();
                    }
                    else
                    {
                        width = Math.Round(windowData.Width, MidpointRounding.AwayFromZero).ToString();
                    }
                };

                String height = null;
                if (windowData.PropertyOpening[2].Value != null && !(windowData.PropertyOpening[2].Value == ""))
                {
                    height = windowData.PropertyOpening[2].Value;
                }
                else
                {
                    if (windowData.OverallHeight > 0.1)
                    {
                        height = Math.Round(windowData.OverallHeight, MidpointRounding.AwayFromZero).ToString();
                    }
                    else
                    {
                        height = Math.Round(windowData.Height, MidpointRounding.AwayFromZero).ToString();
                    }
                };

                String thickness = null;
                if (windowData.PropertyOpening[3].Value != null && !(windowData.PropertyOpening[3].Value == ""))
                {
                    thickness = windowData.PropertyOpening[3].Value;
                }
                else
                {
                    thickness = "";
                };

                String avobeHeight = null;
                if (windowData.PropertyOpening[4].Value != null && !(windowData.PropertyOpening[4].Value == ""))
                {
                    avobeHeight = windowData.PropertyOpening[4].Value;
                }
                else
                {
                    avobeHeight = "";
                };

                double peri = 0;
                double area = 0;

                if (openingType == (int)OPENING_TYPE.CIRCLESHAPE)
                {
                    peri = 6.2831853 * windowData.SweptSolid.Radius;
                    area = windowData.SweptSolid.Radius * windowData.SweptSolid.Radius * 3.14159265 * 0.000001;
                }
                else
                {
                    // The outline lengths are taken on X and Z, as for doors. A window outline of
                    // n points gives n − 1 segment lengths.
                    double[] length = new double[windowData.SweptSolid.CordinatesPoly.PointAry.Length - 1];

                    for (int i = 0; i < windowData.SweptSolid.CordinatesPoly.PointAry.Length - 1; i++)
                    {
                        length[i] = CADCalc.MtDist(windowData.SweptSolid.CordinatesPoly.PointAry[i].X,
                            windowData.SweptSolid.CordinatesPoly.PointAry[i].Z,
                            windowData.SweptSolid.CordinatesPoly.PointAry[i + 1].X,
                            windowData.SweptSolid.CordinatesPoly.PointAry[i + 1].Z);

                        length[i] = convertMMtoM(length[i]) * 1000;

                        peri += length[i];
                    }

                    // A numeric width and height again override the measured perimeter for a
                    // rectangle. For example, "1200" × "900" gives peri = 4200.
                    if ((length.Length == 4) && (Math.Abs(length[0] - length[2]) < 0.1) && (Math.Abs(length[1] - length[3]) < 0.1))
                    {
                        if (VBStrings.IsNumeric(width) && VBStrings.IsNumeric(height))
                        {
                            peri = double.Parse(width) * 2 + double.Parse(height) * 2;

                            area = convertMMtoM(double.Parse(width)) * convertMMtoM(double.Parse(height));
                        }
                        else
                        {
                            area = convertMMtoM(length[0]) * convertMMtoM(length[1]);
                        }
                    }
                    else
                    {
                        // The copied outline gets its Z values moved into Y before GetAreaSize.
                        // The Window object keeps its own coordinates.
                        PolyPoints tmpPoints = (PolyPoints)DeepCopyUtils.DeepCopy(windowData.SweptSolid.CordinatesPoly);

                        for (int i = 0; i < tmpPoints.PointAry.Length; i++)
                        {
                            tmpPoints.PointAry[i].Y = tmpPoints.PointAry[i].Z;
                        }
                        area = CADCalc.GetAreaSize(tmpPoints);
                        area *= 0.000001;
                    }
                }

                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)openingNo);
                csvLine += connectCsvTextInt(true, (int)openingSubNo);
                csvLine += connectCsvTextString(true, 10, windowData.PropertyOpening[0].Value);
                csvLine += connectCsvTextInt(true, (int)openingKB);
                csvLine += connectCsvTextString(true, 32, windowData.Classification);
                csvLine += connectCsvTextString(true, 32, floorType);
                csvLine += connectCsvTextString(true, 15, width);
                csvLine += connectCsvTextString(true, 15, height);
                csvLine += connectCsvTextInt(true, (int)openingType);
                csvLine += connectCsvTextString(true, 12, buzaiCode);
                // Area is written before perimeter, in the same columns as the door row.
                csvLine += connectCsvTextDouble(true, false, area);
                csvLine += connectCsvTextDouble(true, true, peri);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 15, thickness);
                csvLine += connectCsvTextString(true, 15, avobeHeight);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 30, windowData.PropertyOpening[5].Value);
                csvLine += connectCsvTextString(true, 30, windowData.PropertyOpening[6].Value);
                csvLine += connectCsvTextString(true, 9, windowData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a row linking an opening to its parent. The fields do not follow the parameter
        /// order: parentKB, parentSpaceNo and parentBuiNo come before openingConnectNo and
        /// openingNo. No value is computed; everything is formatted as given.
        /// </summary>
        private string getCsvLineOpeningConnectInfo(int buildingCode, 
            int openingNo, int openingConnectNo, int parentKB, 
            int parentSpaceNo, string parentBuiNo, 
            string splitAreaSize, string ifcID)
        {
            string csvLine = "";
            try
            {
                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)parentKB);
                csvLine += connectCsvTextInt(true, (int)parentSpaceNo);
                csvLine += connectCsvTextString(true, 12, parentBuiNo);
                csvLine += connectCsvTextInt(true, (int)openingConnectNo);
                csvLine += connectCsvTextInt(true, (int)openingNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // splitAreaSize arrives as text and is written unchanged. Any rounding or unit
                // choice is the caller's.
                csvLine += connectCsvTextString(true, 15, splitAreaSize);
                csvLine += connectCsvTextString(true, 9, ifcID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a five-field row tying shiageNo and shiageKouseiNo to a buzaiCode and an ID. Here
        /// buzaiCode is an int, written through connectCsvTextInt, unlike the string buzaiCode in
        /// the opening rows.
        /// </summary>
        private string getCsvLineShiageList(int buildingCode, int shiageNo, int shiageKouseiNo, int buzaiCode, string ifcID)
        {
            string csvLine = "";
            try
            {
                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)shiageNo);
                csvLine += connectCsvTextInt(true, (int)shiageKouseiNo);
                csvLine += connectCsvTextInt(true, (int)buzaiCode);
                csvLine += connectCsvTextString(true, 9, ifcID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds one material row from nine inputs. The fixed text "1" and several empty fields
        /// are placed between them, so the output has more columns than there are parameters.
        /// </summary>
        private string getCsvLineBuzaiList(int buildingCode, int buzaiCode, string buzaiName1, string buzaiName2, string buzaiStandard1, string buzaiStandard2, string buzaiUnit, string buzaiItemName, string buzaiParticularsName)
        {
            string csvLine = "";
            try
            {
                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)buzaiCode);
                // The text "1" is a constant in every row, not taken from any argument.
                csvLine += connectCsvTextString(true, 2, "1");
                csvLine += connectCsvTextString(true, 0, "");
                // The two names and two standards all pass 9999 as their width argument, unlike
                // the other text fields.
                csvLine += connectCsvTextString(true, 9999, buzaiName1);
                csvLine += connectCsvTextString(true, 9999, buzaiName2);
                csvLine += connectCsvTextString(true, 9999, buzaiStandard1);
                csvLine += connectCsvTextString(true, 9999, buzaiStandard2);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 6, buzaiUnit);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 54, buzaiItemName);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 54, buzaiParticularsName);
                csvLine += connectCsvTextString(true, 0, "");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds the room row. The perimeter comes from the outline's segment lengths, and the
        /// area comes from either a rectangle product or GetAreaSize. Property values 0, 1, 5 and 6
        /// supply name-like fields, so Property needs at least seven entries.
        /// </summary>
        private string getCsvLineSpace(int buildingCode, int floorCode, int spaceSeqNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                // CeilingHeight is written as formatted by ToString, with no rounding or unit
                // change.
                string height = spaceData.CeilingHeight.ToString();

                double peri = 0;
                // Segment lengths come from MtGetPolyLineSegLength here, rather than the
                // point-by-point MtDist loop used in the finish rows. Each is scaled and summed
                // into the perimeter.
                double[] length = CADCalc.MtGetPolyLineSegLength(spaceData.CordinatesPoly);
                for (int i = 0; i < length.Length; i++)
                {
                    length[i] = convertMMtoM(length[i]) * 1000;
                    peri += length[i];
                }

                double area = 0;

                // The && stops at IsSqure, so indexes 0 to 3 of length are read only when IsSqure
                // accepts the outline. The opposite sides must then also match within 0.1.
                if (((IsSqure(spaceData.CordinatesPoly))) && (Math.Abs(length[0] - length[2]) < 0.1) && (Math.Abs(length[1] - length[3]) < 0.1))
                {
                    area = convertMMtoM(length[0]) * convertMMtoM(length[1]);
                }
                else
                {
                    // A room that is not a matched rectangle, such as an L-shape with six sides,
                    // takes its area from GetAreaSize, scaled by 0.000001.
                    area = CADCalc.GetAreaSize(spaceData.CordinatesPoly);
                    area *= 0.000001;
                }

                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                // InOutCode is written as an int straight from the space.
                csvLine += connectCsvTextInt(true, spaceData.InOutCode);
                csvLine += connectCsvTextString(true, 0, "");
                // Property[0] and Property[1] fill two text fields, each preceded by an empty
                // field.
                csvLine += connectCsvTextString(true, 32, spaceData.Property[0].Value);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 32, spaceData.Property[1].Value);
                csvLine += connectCsvTextInt(true, (int)floorCode);
                csvLine += connectCsvTextString(true, 54, spaceData.Name);
                csvLine += connectCsvTextString(true, 15, height);
                csvLine += connectCsvTextDouble(true, true, peri);
                csvLine += connectCsvTextDouble(true, false, area);
                csvLine += connectCsvTextString(true, 10, spaceData.Property[5].Value);
                csvLine += connectCsvTextString(true, 12, spaceData.Property[6].Value);
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds one row for a straight segment of the room outline. cordinatesNo counts from 1:
        /// it picks the segment length, and through GetCordinatesIndex it picks the two end points
        /// written to the row.
        /// </summary>
        private string getCsvLineSpaceCordinates(int buildingCode, int spaceSeqNo, int cordinatesNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                // segLength is taken straight from MtGetPolyLineSegLength, with no convertMMtoM
                // step. A cordinatesNo of 0 or above the segment count throws and returns a
                // partial row.
                double[] length = CADCalc.MtGetPolyLineSegLength(spaceData.CordinatesPoly);

                double segLength = length[cordinatesNo - 1];

                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)cordinatesNo);

                // Adding 1 here and subtracting 1 below makes the row hold the point at
                // GetCordinatesIndex's result and the point after it. For example, a result of 2
                // writes points 2 and 3.
                int cordinatesIndex = GetCordinatesIndex(spaceData.CordinatesPoly, cordinatesNo) + 1;

                // X, Y and Z of the first point are written as three fields, then the same for the
                // second point.
                csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].X);
                csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Y);
                csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Z);
                csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex].X);
                csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex].Y);
                csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex].Z);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // Seven empty fields separate the coordinates from the segment length. They keep
                // segment rows the same width as arc rows.
                csvLine += connectCsvTextDouble(true, true, segLength);
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds one row for an arc in the room outline. Three consecutive points (before, at and
        /// after the index) define the arc, and the row holds its end points, centre, radius,
        /// angles in degrees and arc length. The middle point is used only to fit the arc and is
        /// not written.
        /// </summary>
        private string getCsvLineSpaceCordinatesArc(int buildingCode, int spaceSeqNo, int cordinatesNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)cordinatesNo);

                // cordinatesIndex + 1 must exist in PointAry. An arc whose index sits at the last
                // point throws, and the row comes back partly built.
                int cordinatesIndex = GetCordinatesIndex(spaceData.CordinatesPoly, cordinatesNo) + 1;

                double center_x = 0, center_y = 0, radius = 0, start_angle = 0, end_angle = 0;
                // Only the X and Y of the three points go to Mt3pArc, so the arc is fitted in
                // plan. Z is written to the row but plays no part in the geometry.
                CADCalc.Mt3pArc(
                    spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].X,
                    spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Y,
                    spaceData.CordinatesPoly.PointAry[cordinatesIndex].X,
                    spaceData.CordinatesPoly.PointAry[cordinatesIndex].Y,
                    spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].X,
                    spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].Y,
                    ref center_x, ref center_y, ref radius, ref start_angle, ref end_angle);

                // calc Start Point
                double arc_from_x = center_x + radius * Math.Cos(start_angle);
                // The angles from Mt3pArc are used directly with Math.Cos and Math.Sin, so they
                // are in radians.
                double arc_from_y = center_y + radius * Math.Sin(start_angle);

                // calc End Point
                double arc_to_x = center_x + radius * Math.Cos(end_angle);
                double arc_to_y = center_y + radius * Math.Sin(end_angle);

                // calc angle length
                while (end_angle < start_angle)
                {
                    // Adding full turns leaves a sweep from start to end in the range 0 to 2π. For
                    // example, start 5.5 and end 0.5 give end ≈ 6.783 and a sweep ≈ 1.283. The end
                    // points were computed before this loop, which does not change them because
                    // Cos and Sin repeat every 2π.
                    end_angle += 2 * Math.PI;
                }
                double yobi_angle = end_angle - start_angle;
                // Arc length = radius × sweep angle. For example, radius 2000 with a sweep of π/2
                // gives ≈ 3141.59, in the units of the outline.
                double seg_length = radius * yobi_angle;

                // Compares the Manhattan distances from the point before the index to the computed
                // start and end points. This decides which outline point is written first.
                if ((Math.Abs(spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].X - (arc_from_x)) + Math.Abs(spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Y - (arc_from_y)))
                    < (Math.Abs(spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].X - (arc_to_x)) + Math.Abs(spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Y - (arc_to_y))))
                {
                    // The point before the index lies nearer the arc's start angle, so it is
                    // written first and the point after the index second.
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].X);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Y);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Z);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].X);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].Y);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].Z);
                }
                else
                {
                    // Otherwise the order is swapped, so the first written point is always the one
                    // nearer the start angle.
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].X);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].Y);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex + 1].Z);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].X);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Y);
                    csvLine += connectCsvTextDouble(true, true, spaceData.CordinatesPoly.PointAry[cordinatesIndex - 1].Z);
                }
                // Centre and radius come straight from Mt3pArc, with no unit scaling.
                csvLine += connectCsvTextDouble(true, true, center_x);
                csvLine += connectCsvTextDouble(true, true, center_y);
                csvLine += connectCsvTextDouble(true, true, radius);
                csvLine += connectCsvTextString(true, 0, "");
                // Angles are written in degrees. After the normalising loop the end angle can
                // exceed 360; for example, 6.783 rad gives ≈ 388.6.
                csvLine += connectCsvTextDouble(true, true, (start_angle * 180 / Math.PI));
                csvLine += connectCsvTextDouble(true, true, (end_angle * 180 / Math.PI));
                // A fixed "1" with a width argument of 0 sits just before the arc length.
                csvLine += connectCsvTextString(true, 0, "1");
                csvLine += connectCsvTextDouble(true, true, seg_length);
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a finish row for a room's floor: a fixed part label, the shiageNo and the floor
        /// area. The area follows the same rectangle-or-polygon rule as the room row but does not
        /// call IsSqure.
        /// </summary>
        private string getCsvLineSpaceBuiPropertyFlooring(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                // Side lengths are remeasured here with MtDist on X and Y, one per pair of
                // consecutive points, and scaled as in the other methods.
                double[] length = new double[spaceData.CordinatesPoly.PointAry.Length - 1];

                for (int i = 0; i < spaceData.CordinatesPoly.PointAry.Length - 1; i++)
                {
                    length[i] = CADCalc.MtDist(spaceData.CordinatesPoly.PointAry[i].X,
                        spaceData.CordinatesPoly.PointAry[i].Y,
                        spaceData.CordinatesPoly.PointAry[i + 1].X,
                        spaceData.CordinatesPoly.PointAry[i + 1].Y);

                    length[i] = convertMMtoM(length[i]) * 1000;
                }

                double area = 0;

                // Four sides with opposite pairs within 0.1 give length × width. For example,
                // 4000, 3000, 4000, 3000 give convertMMtoM(4000) × convertMMtoM(3000).
                if ((length.Length == 4) && (Math.Abs(length[0] - length[2]) < 0.1) && (Math.Abs(length[1] - length[3]) < 0.1))
                {
                    area = convertMMtoM(length[0]) * convertMMtoM(length[1]);
                }
                else
                {
                    // Any other outline, including a four-sided one whose opposite sides differ,
                    // uses GetAreaSize × 0.000001.
                    area = CADCalc.GetAreaSize(spaceData.CordinatesPoly);
                    area *= 0.000001;
                }


                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)buiNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // This fixed text is the part label written into every row this method builds. The
                // other finish methods differ mainly in this label and in which quantity columns
                // they fill.
                csvLine += connectCsvTextString(true, 32, "床");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, shiageNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // Area is the only quantity in this row, written in the eleventh field. The length
                // columns stay empty.
                csvLine += connectCsvTextDouble(true, false, area);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                // Constants 1 and 2 appear in the same positions in all five finish-row methods.
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 2);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a wall finish row. The length is the room perimeter, and the area is each side
        /// length times a single wall height, summed over all sides.
        /// </summary>
        private string getCsvLineSpaceBuiPropertyCladding(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                // length sums the scaled side lengths. tmpLength keeps each side for the area loop
                // below.
                double length = 0;
                double[] tmpLength = new double[spaceData.CordinatesPoly.PointAry.Length - 1];

                for (int i = 0; i < spaceData.CordinatesPoly.PointAry.Length - 1; i++)
                {
                    tmpLength[i] = CADCalc.MtDist(spaceData.CordinatesPoly.PointAry[i].X,
                        spaceData.CordinatesPoly.PointAry[i].Y,
                        spaceData.CordinatesPoly.PointAry[i + 1].X,
                        spaceData.CordinatesPoly.PointAry[i + 1].Y);

                    tmpLength[i] = convertMMtoM(tmpLength[i]) * 1000;

                    length += tmpLength[i];
                }

                double height = 0;
                // The height comes from Property[2] when it reads as a number, otherwise from
                // SweptSolid.Depth rounded half away from zero. For example, a Depth of 2399.5
                // becomes 2400.
                if (VBStrings.IsNumeric(spaceData.Property[2].Value))
                {
                    height = double.Parse(spaceData.Property[2].Value);
                }
                else
                {
                    height = Math.Round(spaceData.SweptSolid.Depth, MidpointRounding.AwayFromZero);
                }
                // Scaling by 0.001 turns a height such as 2400 into 2.4 before it multiplies the
                // converted side lengths.
                height *= 0.001;

                double area = 0;

                // Area = Σ convertMMtoM(side) × height. For sides 4000, 3000, 4000, 3000 and a
                // height of 2.4, this is 2.4 × (convertMMtoM(4000) + convertMMtoM(3000) +
                // convertMMtoM(4000) + convertMMtoM(3000)).
                for (int i = 0; i < tmpLength.Length; i++)
                {
                    area += convertMMtoM(tmpLength[i]) * height;
                }


                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)buiNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 32, "壁");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, shiageNo);
                csvLine += connectCsvTextString(true, 0, "");
                // In wall rows the perimeter sits two fields after shiageNo, with the area
                // directly after it.
                csvLine += connectCsvTextDouble(true, true, length);
                csvLine += connectCsvTextDouble(true, false, area);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 2);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a ceiling finish row: the perimeter as a length, plus an area found by the same
        /// rectangle-or-GetAreaSize rule as the floor row.
        /// </summary>
        private string getCsvLineSpaceBuiPropertyCeiling(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                double length = 0;
                double[] tmpLength = new double[spaceData.CordinatesPoly.PointAry.Length - 1];

                for (int i = 0; i < spaceData.CordinatesPoly.PointAry.Length - 1; i++)
                {
                    tmpLength[i] = CADCalc.MtDist(spaceData.CordinatesPoly.PointAry[i].X,
                        spaceData.CordinatesPoly.PointAry[i].Y,
                        spaceData.CordinatesPoly.PointAry[i + 1].X,
                        spaceData.CordinatesPoly.PointAry[i + 1].Y);

                    tmpLength[i] = convertMMtoM(tmpLength[i]) * 1000;

                    length += tmpLength[i];
                }

                double area = 0;

                // This uses the same four-side test as the floor row. Floor and ceiling areas for
                // one room therefore match, since both use X/Y distances over the same points.
                if ((tmpLength.Length == 4) && (Math.Abs(tmpLength[0] - tmpLength[2]) < 0.1) && (Math.Abs(tmpLength[1] - tmpLength[3]) < 0.1))
                {
                    area = convertMMtoM(tmpLength[0]) * convertMMtoM(tmpLength[1]);
                }
                else
                {
                    area = CADCalc.GetAreaSize(spaceData.CordinatesPoly);
                    area *= 0.000001;
                }


                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)buiNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 32, "天井");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, shiageNo);
                // In ceiling rows the perimeter comes directly after shiageNo, one column earlier
                // than in wall rows, and the area comes two fields later.
                csvLine += connectCsvTextDouble(true, true, length);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextDouble(true, false, area);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 2);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a finish row that carries only the room perimeter, with no area. The label is
        /// fixed.
        /// </summary>
        private string getCsvLineSpaceBuiPropertyBoard(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                double length = 0;
                double[] tmpLength = new double[spaceData.CordinatesPoly.PointAry.Length - 1];

                for (int i = 0; i < spaceData.CordinatesPoly.PointAry.Length - 1; i++)
                {
                    tmpLength[i] = CADCalc.MtDist(spaceData.CordinatesPoly.PointAry[i].X,
                        spaceData.CordinatesPoly.PointAry[i].Y,
                        spaceData.CordinatesPoly.PointAry[i + 1].X,
                        spaceData.CordinatesPoly.PointAry[i + 1].Y);

                    tmpLength[i] = convertMMtoM(tmpLength[i]) * 1000;

                    length += tmpLength[i];
                }


                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)buiNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 32, "巾木");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, shiageNo);
                csvLine += connectCsvTextString(true, 0, "");
                // The perimeter sits two fields after shiageNo, in the same column as in wall
                // rows, and the area column is left empty.
                csvLine += connectCsvTextDouble(true, true, length);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 2);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
        /// <summary>
        /// Builds a finish row that carries only the room perimeter, with a fixed label of its own.
        /// </summary>
        private string getCsvLineSpaceBuiPropertyMolding(int buildingCode, int spaceSeqNo, int buiNo, string shiageNo, Space spaceData)
        {
            string csvLine = "";
            try
            {
                double length = 0;
                double[] tmpLength = new double[spaceData.CordinatesPoly.PointAry.Length - 1];

                for (int i = 0; i < spaceData.CordinatesPoly.PointAry.Length - 1; i++)
                {
                    tmpLength[i] = CADCalc.MtDist(spaceData.CordinatesPoly.PointAry[i].X,
                        spaceData.CordinatesPoly.PointAry[i].Y,
                        spaceData.CordinatesPoly.PointAry[i + 1].X,
                        spaceData.CordinatesPoly.PointAry[i + 1].Y);

                    tmpLength[i] = convertMMtoM(tmpLength[i]) * 1000;

                    length += tmpLength[i];
                }


                csvLine += connectCsvTextInt(false, (int)buildingCode);
                csvLine += connectCsvTextInt(true, (int)spaceSeqNo);
                csvLine += connectCsvTextInt(true, (int)buiNo);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 32, "廻り縁");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, shiageNo);
                // Here the perimeter comes directly after shiageNo, in the same column as in
                // ceiling rows. All later quantity fields are empty.
                csvLine += connectCsvTextDouble(true, true, length);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 1);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextInt(true, 2);
                csvLine += connectCsvTextString(true, 0, "");
                csvLine += connectCsvTextString(true, 9, spaceData.ID);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return csvLine;
        }
    }
}
