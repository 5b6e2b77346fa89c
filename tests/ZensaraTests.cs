using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZENSARA;

public class ZensaraTests
{
    // An ini folder whose property file maps the column and beam marks (記号) to the property 符号.
    internal static string IniFolder()
    {
        string ini = Path.Combine(Path.GetTempPath(), "zensara_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(ini);
        File.WriteAllText(ini + "COMMONPROPERTY.ini", "[柱]\r\n記号=符号\r\n[梁]\r\n記号=符号\r\n", Encoding.GetEncoding(932));
        return ini;
    }

    internal static Elements Read(string ifcPath)
    {
        var setting = new ReadIfcDataSetting { JudgeStringFootingLine = "布基礎", JudgeStringFootingFloor = "基礎床", JudgeStringFootingPile = "杭", JudgeStringParapet = "パラペット" };
        return new Elements(ifcPath, IniFolder(), setting);
    }

    private static string Points(PolyPoints poly)
    {
        return string.Join(" ", poly.PointAry.Select(p => p.X + "," + p.Y + "," + p.Z));
    }

    // data/two_storeys.ifc: 1F with four columns, two walls (W1 with a door, a round window and an
    // empty round opening), a slab with an opening, a space and a line footing; 2F with three beams
    // (G3 above W1), a slab and a parapet, listed in two relations; a grid of two by two axes. The
    // building lists its storeys before the site lists the building, and holds a space of no storey.
    [Fact]
    public void ReadsStoreysGridAndMembers()
    {
        Elements elements = Read("data/two_storeys.ifc");

        Assert.Equal("IFC2X3", elements.GetFileSchema());
        Assert.Equal(new[] { "1F|0", "2F|3000" }, Enumerable.Range(0, elements.GetBuildingStoreyCount()).Select(i => elements.GetBuildingStorey(i).Name + "|" + elements.GetBuildingStorey(i).Elevation));
        Assert.Equal(new[] { "X1 0,-1000,0 0,6000,0", "X2 6000,-1000,0 6000,6000,0", "Y1 -1000,0,0 7000,0,0", "Y2 -1000,5000,0 7000,5000,0" },
            elements.GetGrid(0).GridAxisAry.Select(a => a.Name + " " + Points(a.CordinatesPoly)).OrderBy(a => a));

        BuildingStorey first = elements.GetBuildingStorey(0);
        Assert.Equal(new[] { 4, 2, 1, 1, 1, 1, 1 }, new[] { first.ColumnAry.Length, first.WallAry.Length, first.SlabAry.Length, first.SpaceAry.Length, first.DoorAry.Length, first.WindowAry.Length, first.SlabOpeningAry.Length });
        Column column = first.ColumnAry[1];
        Assert.Equal("6000,0,0|3000|600x600|C1|21", $"{column.CenterPoint.X},{column.CenterPoint.Y},{column.CenterPoint.Z}|{column.SweptSolid.Depth}|{column.DimX}x{column.DimY}|{column.Property[0].Value}|{column.BuiCode}");
        Wall w2 = first.WallAry.Single(w => w.Name == "W2");
        Assert.Equal("6000,0,0 6000,5000,0|200|3000", Points(w2.CordinatesPoly) + "|" + w2.Thick + "|" + w2.Height);
        Door door = first.DoorAry[0];
        Assert.Equal("D1 1000,5000,1000 900x2000", $"{door.Name} {door.CenterPoint.X},{door.CenterPoint.Y},{door.CenterPoint.Z} {door.Width}x{door.Height}");
        Assert.Same(door, first.WallAry.Single(w => w.Name == "W1").DoorAry.Single());
        Assert.Equal("0,0,-200 6000,0,-200 6000,5000,-200 0,5000,-200 0,0,-200|200|1", Points(first.SlabAry[0].CordinatesPoly) + "|" + first.SlabAry[0].SweptSolid.Depth + "|" + first.SlabAry[0].OpeningAry.Count);
        Assert.Equal("事務室", first.SpaceAry[0].Name);

        BuildingStorey second = elements.GetBuildingStorey(1);
        Assert.Equal(new[] { 3, 1, 1, 0 }, new[] { second.BeamAry.Length, second.SlabAry.Length, second.ParapetAry.Length, second.WallAry.Length });
        Beam g1 = second.BeamAry.Single(b => b.Name == "G1");
        Assert.Equal("0,0,-300 6000,0,-300|600|300|G1|大梁", Points(g1.CordinatesPoly) + "|" + g1.Height + "|" + g1.Thick + "|" + g1.getBeamMark() + "|" + g1.getBeamType());
    }

    // An entity the reader does not know, listed among the storey's elements, is passed over; a
    // storey whose spaces are listed in two relations keeps them all.
    [Fact]
    public void UnknownEntityLeavesTheRestLoaded()
    {
        string text = File.ReadAllText("data/two_storeys.ifc")
            .Replace("#190=IFCRELCONTAINEDINSPATIALSTRUCTURE('0Contained000000000001',$,$,$,(#54,", "#300=IFCFURNISHINGELEMENT('0Furnishing00000000001',$,'Chair',$,$,#14,$,$);\n#190=IFCRELCONTAINEDINSPATIALSTRUCTURE('0Contained000000000001',$,$,$,(#300,#54,")
            .Replace("$,#21,(#33));", "$,#22,(#33));");
        string path = Path.Combine(Path.GetTempPath(), "zensara_" + Guid.NewGuid().ToString("N") + ".ifc");
        File.WriteAllText(path, text);

        Elements elements = Read(path);

        Assert.Equal(2, elements.GetBuildingStoreyCount());
        Assert.Equal(4, elements.GetColumnCount(0));
        Assert.Equal(new[] { "B01", "事務室" }, elements.GetBuildingStorey(0).SpaceAry.Select(s => s.Name).OrderBy(n => n));
        Assert.Equal(3, elements.GetBeamCount(1));
    }

    // The space's boundaries come from the plan geometry (the CAD control): the walls along two of
    // its edges and the slab under it.
    [Fact]
    public void SpaceBoundaryHoldsTheWallsAndSlabAroundIt()
    {
        Space space = Read("data/two_storeys.ifc").GetBuildingStorey(0).SpaceAry[0];
        SpaceBoundary boundary = space.SpaceBoundary;

        Assert.Equal(new[] { "W1 0,5000,0 6000,5000,0", "W2 6000,0,0 6000,5000,0" },
            boundary.WallAry.Select((w, i) => w.Name + " " + Points(w.SpaceConnectionCordinatesAry[boundary.WallSpaceConnectionCordinatesIndexAry[i]].CordinatesPoly)));
        Slab slab = Assert.Single(boundary.SlabAry);
        Assert.Equal(30000000, CADCalc.GetAreaSize(slab.SpaceConnectionCordinatesAry[boundary.SlabSpaceConnectionCordinatesIndexAry[0]].CordinatesPoly));
        Assert.Equal(3000, space.CeilingHeight);
    }
}
