using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZENSARA;

public class ZensaraCsvTests
{
    // The rows of data/two_storeys.ifc as データ作成 writes them, with the first storey's floor type
    // changed as the main window does from its storey list, and the slabs moved a storey down.
    [Theory]
    // Mode 1 finishes the room's whole outline (22 m by 3 m of wall), mode 2 each wall around it (W1
    // 6 m by 3 m, less the 6 m by 0.6 m of the beam G3 above it).
    [InlineData(1, "SpaceBuiPropertyFlooring", "SpaceBuiPropertyCladding", "66")]
    [InlineData(2, "SpaceBuiSpaceBoundaryFlooring", "SpaceBuiSpaceBoundaryCladding", "14.4")]
    public void WritesTheModelWithTheFinishesTheModeSelects(int fnDataMode, string flooringKind, string claddingKind, string claddingArea)
    {
        Elements elements = ZensaraTests.Read("data/two_storeys.ifc");
        elements.GetBuildingStorey(0).FloorType = 1;
        string csv = Path.Combine(Path.GetTempPath(), "zensara_" + Guid.NewGuid().ToString("N") + ".csv");
        var errMsg = new List<string>();

        Assert.True(elements.OutputIfcDataCsvFile(csv, new OutputIfcDataSetting { FnDataMode = fnDataMode, OpeningReadMode = 1, RelationMode = 1, SlabUnderFloorMode = 1 }, errMsg));

        Assert.Empty(errMsg);
        string[][] rows = File.ReadAllLines(csv, Encoding.GetEncoding(932)).Select(l => l.Split('\t')).ToArray();
        var kinds = new HashSet<string>(rows.Select(r => r[0]));
        Assert.Subset(kinds, new HashSet<string> { "Project", "Building", "BuildingStorey", "GridAxis", "OutputOption", "Column", "PropertyColumn", "Slab", "SlabCordinates", "SlabOpening",
            "Wall", "WallCordinates", "WallOpeningDoor", "WallOpeningWindow", "Beam", "PropertyBeam", "Space", "SpaceCordinates", flooringKind, claddingKind, "Door", "Window", "OpeningConnectInfo" });
        Assert.Equal(fnDataMode.ToString(), rows.Single(r => r[0] == "OutputOption")[1]);
        Assert.Equal(new[] { "1F|1", "2F|5" }, rows.Where(r => r[0] == "BuildingStorey").Select(r => r[3] + "|" + r[5]));
        Assert.Equal("1|0|0", string.Join("|", rows.Single(r => r[0] == "Building").Skip(5).Take(3)));
        string[] g1 = rows.Single(r => r[0] == "Beam" && r[5] == "G1");
        Assert.Equal("2|0|0|-300|6000|0|-300", g1[3] + "|" + string.Join("|", g1.Skip(9).Take(6)));
        Assert.Equal("30", rows.Single(r => r[0] == flooringKind)[11]);
        Assert.Equal(claddingArea, rows.First(r => r[0] == claddingKind)[11]);
        // The round window WD1 and W1's empty round opening (both r 500) are circles of 0.79 m².
        string[] window = rows.Single(r => r[0] == "Window");
        Assert.Equal("2|0.79", window[10] + "|" + window[12]);
        string[] opening = rows.Single(r => r[0] == "Opening" && r[5] == "3");
        Assert.Equal("2|0.79", opening[10] + "|" + opening[12]);
        // RS1 (2F, 200 under its level) is written on 1F at its own height.
        Assert.Equal("1|2800", rows.Single(r => r[0] == "Slab" && r[8] == "#231")[5] + "|" + rows.First(r => r[0] == "SlabCordinates" && r.Last() == "#231")[7]);
    }

    // A CSV path that is a folder cannot be written: the reason goes to errMsg.
    [Fact]
    public void UnwritablePathLeavesAMessage()
    {
        var errMsg = new List<string>();

        Assert.False(ZensaraTests.Read("data/two_storeys.ifc").OutputIfcDataCsvFile(Path.GetTempPath(), new OutputIfcDataSetting { FnDataMode = 1 }, errMsg));

        Assert.NotEmpty(errMsg);
    }
}
