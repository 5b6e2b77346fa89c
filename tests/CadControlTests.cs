using AxCADBuilderLib;
using CADBuilderLib;
using Xunit;

public class CadControlTests
{
    // Draws as the parts do (a grid line in a group, then a point on a named layer between PushAttr and
    // PopAttr) and finds the elements again by tag, layer, group and mask, with their user areas.
    [Fact]
    public void DrawnElementsAreFoundAgainWithTheirUserAreas()
    {
        var cb = new AxCADBuilder();
        cb.SetCurrentGroup("柱1");
        cb.SetCurrentTag(3);
        int line = cb.AddLine(0, 0, 6000, 0);
        cb.DrawElement(line).SetUserAreaStr(6, "X1通り");

        string group = "";
        cb.GetCurrentGroup(ref group);
        cb.SetCurrentGroup("");
        cb.PushAttr();
        cb.SetLayerNameInfo("交点", true, true, true);
        int point = cb.AddPoint(6000, 0);
        DrawElement ele = cb.DrawElement(point);
        ele.SetTag(7);
        ele.SetUserAreaInt(0, 1);
        ele.SetUserAreaLong(2, 42);
        cb.PopAttr();
        cb.SetCurrentGroup(group);
        int text = cb.AddString(1, new double[] { 0 }, new double[] { 0 }, "X1");

        short layer = 0;
        bool b = false;
        Assert.True(cb.GetLayerNameInfo("交点", ref layer, ref b, ref b, ref b));
        Assert.NotEqual(0, layer);
        DrawElements onLayer = cb.LayerElements(layer);
        Assert.Equal(1, onLayer.Count);
        double x = 0, y = 0;
        Assert.True(onLayer[0].GetPointData(ref x, ref y));
        Assert.Equal(6000, x);
        Assert.Equal(42, onLayer[0].GetUserAreaLong(2));
        Assert.Equal(point, cb.TagsElements(7)[0].ElmNo);

        DrawElements inGroup = (DrawElements)cb.GroupElements("柱1");
        Assert.Equal(new[] { line, text }, new[] { inGroup[0].ElmNo, inGroup[1].ElmNo });
        Assert.Equal("X1通り", inGroup[0].GetUserAreaStr(6));

        cb.ClearElementMask();
        cb.SetElementMask(2, 1, (short)0);
        Assert.Equal(2, cb.MaskedElements().Count);
        cb.SetElementMask(1, 1, new short[] { 11 });
        Assert.Equal(text, cb.MaskedElements()[0].ElmNo);
    }
}
