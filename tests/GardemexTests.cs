using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CADBuilderLib;
using GARDEMEX;
using Xunit;

public class GardemexTests
{
    // A CSV in the layout the ZENSARA CSV writes: axes X1, X2 (x 0 and 6000) and Y1, Y2 (y 0 and
    // 5000), the arc Y3 (centre 0,0, radius 10000, from 5 to 95 degrees) and X3 through its start
    // point at 15 degrees; on 1F a column at each crossing of X1, X2, Y1 and Y2; on 2F a beam along
    // each of these axes, then the extra beams.
    private static string Csv(params string[] extraBeams)
    {
        var lines = new List<string>
        {
            "BuildingStorey\t1\t1\t1F\t3000\t2\t\t\t0\t#22",
            "BuildingStorey\t1\t2\t2F\t0\t5\t\t\t3000\t#26",
            "GridAxis\t1\t1\t1\tX1\t6000\t0\t-1000\t0\t6000\t\t\t\t\t\t#203",
            "GridAxis\t1\t1\t2\tX2\t0\t6000\t-1000\t6000\t6000\t\t\t\t\t\t#207",
            "GridAxis\t1\t2\t1\tY1\t5000\t-1000\t0\t7000\t0\t\t\t\t\t\t#211",
            "GridAxis\t1\t2\t2\tY2\t0\t-1000\t5000\t7000\t5000\t\t\t\t\t\t#215",
            "GridAxis\t1\t1\t3\tX3\t0\t7064.16950205025\t95.10029216901944\t12859.72445978466\t1648.014562784144\t\t\t\t\t\t#217",
            "GridAxisArc\t1\t2\t3\tY3\t0\t9961.946980917455\t871.5574274765817\t0\t-871.5574274765823\t9961.946980917455\t0\t0\t0\t\t10000\t1\t#221",
        };
        string[] crossings = { "0\t0", "6000\t0", "0\t5000", "6000\t5000" };
        for (int no = 1; no <= 4; no++)
            lines.Add("Column\t1\t21\t1\t" + no + "\tC1\t\t\t0\t" + no + new string('\t', 20) + "\t3000\t" + crossings[no - 1] + "\t0\t#5" + no);
        string[] ends = new[] { "0\t0\t-300\t6000\t0", "0\t5000\t-300\t6000\t5000", "0\t0\t-300\t0\t5000", "6000\t0\t-300\t6000\t5000" }.Concat(extraBeams).ToArray();
        for (int no = 1; no <= ends.Length; no++)
            lines.Add("Beam\t1\t33\t2\t" + no + "\tG" + no + "\t\t\t" + no + "\t" + ends[no - 1] + "\t-300" + new string('\t', 30) + "\t#8" + no);
        string csv = Path.Combine(Path.GetTempPath(), "gardemex_" + Guid.NewGuid().ToString("N") + ".csv");
        File.WriteAllLines(csv, lines, Encoding.GetEncoding(932));
        return csv;
    }

    private static IEnumerable<DrawElement> Elements(DrawRC drc, int tag)
    {
        DrawElements eles = drc.DrawCB.TagsElements(tag);
        return Enumerable.Range(0, eles.Count).Select(i => eles[i]);
    }

    private static string Group(DrawElement ele)
    {
        string group = "";
        ele.GetGroup(ref group);
        return group;
    }

    [Fact]
    public void DrawsAxesPointsAndMembersAndSavesTheFile()
    {
        string outPath = Path.Combine(Path.GetTempPath(), "gardemex_" + Guid.NewGuid().ToString("N") + ".k9r");
        var errMsg = new List<string>();
        var drc = new DrawRC();

        Assert.True(drc.OutputRcDrawFile(Csv(), outPath, Path.GetTempPath(), errMsg, "FKSRC90", 1));

        Assert.Empty(errMsg);
        Assert.True(File.Exists(outPath));
        var grid = new DrawRCGrid(drc, Path.GetTempPath());
        Assert.Equal(new[] { "1 1 X1 6000", "1 2 X2 0", "1 3 X3 0", "2 1 Y1 5000", "2 2 Y2 0", "2 3 Y3 0" },
            Elements(drc, Config.Tag_Grid).Select(e => grid.GetUserArea(e.ElmNo) ? grid.Type + " " + grid.ID + " " + grid.Name + " " + grid.Dist : "").OrderBy(s => s));

        var point = new DrawRCPoint(drc);
        // The crossing at the arc's start point counts too. Each is a grid-line crossing (type 1), not free (0).
        Assert.Equal(new[] { "1 1 0", "2 1 0", "3 1 0", "4 1 0", "5 1 0" }, Elements(drc, Config.Tag_GridPoint).Select(e => point.GetUserArea(e.ElmNo, point) ? point.ID + " " + point.Type + " " + point.Free : "").OrderBy(s => s));

        Assert.Equal(4, Elements(drc, 21).Count());
        foreach (DrawElement column in Elements(drc, 21))
        {
            double x = 0, y = 0;
            column.GetPointData(ref x, ref y);
            Assert.NotEqual(0, point.GetPointID(x, y));
            Assert.Equal(point.GetPointID(x, y), column.GetUserAreaLong(6));
            Assert.Equal("1F", Group(column));
        }

        DrawElement[] beams = Elements(drc, 33).ToArray();
        Assert.Equal(new[] { "2 1 2F G1", "2 2 2F G2", "1 1 2F G3", "1 2 2F G4" },
            beams.Select(b => b.GetUserAreaInt(6) + " " + b.GetUserAreaLong(8) + " " + Group(b) + " " + b.GetUserAreaStr(12)));
    }

    // A beam 500 from X1 is off every axis at the default distance of 300: it is named in errMsg,
    // the rest is drawn and saved. BIM.ini's [CAD] GRID_DIST=1000 lets it stand on X1.
    [Theory]
    [InlineData(null, 1, 4)]
    [InlineData("[cad]\r\ngrid_dist = 1000\r\n", 0, 5)]
    public void BeamOffEveryAxisIsReportedAndTheRestDrawn(string bimIni, int messages, int beams)
    {
        string iniFolder = Path.Combine(Path.GetTempPath(), "gardemex_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(iniFolder);
        if (bimIni != null) File.WriteAllText(iniFolder + "BIM.ini", bimIni);
        string outPath = iniFolder + "out.k8r";
        var errMsg = new List<string>();
        var drc = new DrawRC();

        Assert.True(drc.OutputRcDrawFile(Csv("500\t0\t-300\t500\t5000"), outPath, iniFolder, errMsg, "FKSRC80", 1));

        Assert.Equal(messages, errMsg.Count(m => m.Contains("G5")));
        Assert.Equal(messages, errMsg.Count);
        Assert.Equal(beams, Elements(drc, 33).Count());
        Assert.Equal(4, Elements(drc, 21).Count());
        Assert.True(File.Exists(outPath));
    }
}
