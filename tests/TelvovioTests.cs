using System;
using System.IO;
using System.Linq;
using AxCADBuilderLib;
using TELVOVIO;
using Xunit;
using ZENSARA;

public class TelvovioTests
{
    private static string Storeys(IfcUserAreaDataCB cb)
    {
        return string.Join(" ", Enumerable.Range(0, cb.BuildingCount).Select(i => cb.BuildingNames[i] + "|" + cb.BuildingHights[i] + "|" + cb.BuildingType[i] + "|" + cb.BuildingID[i]));
    }

    private static string Part(IfcSpData sp)
    {
        return string.Join("|", sp.Type, sp.ID.Value, sp.Name.Value, sp.PutX[0], sp.PutY[0], sp.PutX[1], sp.PutY[1], sp.Thick.Value, sp.Hight1.Value, sp.Hight2.Value);
    }

    // 読込表示 of data/two_storeys.ifc: the storeys, software and version come back from the
    // control's user area, a column's and a line footing's data from their groups'.
    [Fact]
    public void IfcModelIsDrawnAndReadBack()
    {
        var cb = new AxCADBuilder();
        var ifcLoad = new IfcFileIO();
        var setting = new ReadIfcDataSetting { JudgeStringFootingLine = "布基礎", JudgeStringFootingFloor = "基礎床", JudgeStringFootingPile = "杭", JudgeStringParapet = "パラペット" };

        Assert.True(ifcLoad.DrawIfcData(cb, setting, "data/two_storeys.ifc", ZensaraTests.IniFolder()));

        var dataCB = new IfcUserAreaDataCB();
        Assert.True(new IfcUserArea().GetUserAreaCB(cb, dataCB));
        Assert.Equal("1F|0|4|0 2F|3000|5|1", Storeys(dataCB));
        Assert.Equal(4, dataCB.IfcSoft);
        Assert.Equal("IFC2X3", dataCB.IfcVer);
        Assert.Equal(4, cb.TagsElements(3).Count);
        Assert.Equal(3, cb.TagsElements(4).Count);

        var sp = new IfcSpData();
        Assert.True(new IfcUserArea().GetSpartInf(cb, "#55", sp));
        Assert.Equal("3|#55|C1|6000|0|6000|0|600|3000|0", Part(sp));
        Assert.Equal("IfcColumn IfcRectangleProfileDef #40", sp.ID.IfcTypeName + " " + sp.IfcXY.IfcTypeName + " " + sp.IfcXY.ID);
        PropertyString mark = sp.SpProperty.Single(p => p.ID != null && p.ID != "");
        Assert.Equal("記号 C1 IfcPropertySingleValue", mark.Name + " " + mark.Value + " " + mark.IfcTypeName);

        // The line footing along Y1 is drawn as wide as it is, not as long.
        Assert.True(new IfcUserArea().GetSpartInf(cb, "#228", sp));
        Assert.Equal("2|#228|布基礎1|0|0|6000|0|600|0|-500", Part(sp));
    }

    // 読込表示 of the ST-Bridge file of the JALTATOR tests, read back the same way: its axes on
    // layer 0, the post on its story.
    [Fact]
    public void StbModelIsDrawnAndReadBack()
    {
        string path = Path.Combine(Path.GetTempPath(), "telvovio_" + Guid.NewGuid().ToString("N") + ".stb");
        File.WriteAllText(path, JaltatorTests.Stb);
        var cb = new AxCADBuilder();
        var stbLoad = new stbFileIO();

        Assert.True(stbLoad.DrawStbData(cb, path));

        var dataCB = new IfcUserAreaDataCB();
        Assert.True(new IfcUserArea().GetUserAreaCB(cb, dataCB));
        Assert.Equal("1FL|0|2|1 2FL|3500|2|2", Storeys(dataCB));
        Assert.Equal("1.4.00", dataCB.IfcVer);
        Assert.Equal(3, cb.TagsElements(9).Count);
        Assert.Equal(3, cb.TagsElements(3).Count);

        var sp = new IfcSpData();
        Assert.True(new IfcUserArea().GetSpartInf(cb, "#201", sp));
        Assert.Equal("4|201|G1|0|0|6000|0|400|0|-700", Part(sp));
        Assert.True(new IfcUserArea().GetSpartInf(cb, "#103", sp));
        Assert.Equal("3|103|P1|3000|0|3000|0|300|3500|0", Part(sp));
    }
}
