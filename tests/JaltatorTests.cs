/*
 * Tests that load an ST-Bridge model through Sections, write it as a tab-separated CSV in code
 * page 932, and check the CSV's rows by kind and by field position. The same CSV is then given to
 * DrawRC, and the drawn elements are counted by tag. Another test checks that bad input and an
 * unwritable output path give a false result. The Stb model is internal so that other test
 * classes, such as TelvovioTests, can draw the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GARDEMEX;
using JALTATOR;
using Xunit;

public class JaltatorTests
{
    // Two stories (listed top first), axes X1, X2 and Y1, two columns and two girders of one
    // section: one girder on the 2nd floor and one foundation girder; the section's bars are given
    // at its start and end. A post stands between the columns, off the axes' crossings.
    internal const string Stb = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ST_BRIDGE version=""1.4.00"">
  <StbCommon project_name=""SAMPLE"" app_name=""SampleApp"" />
  <StbModel>
    <StbNodes>
      <StbNode id=""1"" x=""0"" y=""0"" z=""0"" />
      <StbNode id=""2"" x=""6000"" y=""0"" z=""0"" />
      <StbNode id=""3"" x=""0"" y=""0"" z=""3500"" />
      <StbNode id=""4"" x=""6000"" y=""0"" z=""3500"" />
      <StbNode id=""5"" x=""3000"" y=""0"" z=""0"" />
      <StbNode id=""6"" x=""3000"" y=""0"" z=""3500"" />
    </StbNodes>
    <StbStories>
      <StbStory id=""2"" name=""2FL"" height=""3500"" kind=""GENERAL"">
        <StbNodeid_List><StbNodeid id=""3"" /><StbNodeid id=""4"" /></StbNodeid_List>
      </StbStory>
      <StbStory id=""1"" name=""1FL"" height=""0"" kind=""GENERAL"">
        <StbNodeid_List><StbNodeid id=""1"" /><StbNodeid id=""2"" /></StbNodeid_List>
      </StbStory>
    </StbStories>
    <StbAxes>
      <StbX_Axis id=""32"" name=""X2"" distance=""6000"">
        <StbNodeid_List><StbNodeid id=""2"" /><StbNodeid id=""4"" /></StbNodeid_List>
      </StbX_Axis>
      <StbX_Axis id=""31"" name=""X1"" distance=""0"">
        <StbNodeid_List><StbNodeid id=""1"" /><StbNodeid id=""3"" /></StbNodeid_List>
      </StbX_Axis>
      <StbY_Axis id=""33"" name=""Y1"" distance=""0"">
        <StbNodeid_List><StbNodeid id=""1"" /><StbNodeid id=""2"" /><StbNodeid id=""3"" /><StbNodeid id=""4"" /></StbNodeid_List>
      </StbY_Axis>
    </StbAxes>
    <StbMembers>
      <StbColumns>
        <StbColumn id=""101"" name=""C1"" idNode_bottom=""1"" idNode_top=""3"" rotate=""0"" id_section=""11"" />
        <StbColumn id=""102"" name=""C1"" idNode_bottom=""2"" idNode_top=""4"" rotate=""0"" id_section=""11"" />
      </StbColumns>
      <StbPosts>
        <StbPost id=""103"" name=""P1"" idNode_bottom=""5"" idNode_top=""6"" rotate=""0"" id_section=""12"" />
      </StbPosts>
      <StbGirders>
        <StbGirder id=""201"" name=""G1"" idNode_start=""3"" idNode_end=""4"" id_section=""21"" />
        <StbGirder id=""202"" name=""G1"" idNode_start=""1"" idNode_end=""2"" id_section=""21"" isFoundation=""TRUE"" />
      </StbGirders>
    </StbMembers>
    <StbSections>
      <StbSecColumn_RC id=""11"" name=""C1"" floor=""1FL"" kind_column=""COLUMN"" strength_concrete=""Fc24""
          strength_reinforcement_main=""SD345"" D_reinforcement_main=""D22"" strength_reinforcement_band=""SD295A"" D_reinforcement_band=""D10"">
        <StbSecFigure><StbSecRect DX=""600"" DY=""700"" /></StbSecFigure>
        <StbSecBar_Arrangement>
          <StbSecRect_Column_Same count_main_X_1st=""4"" count_main_Y_1st=""4"" pitch_band=""100"" count_band_dir_X=""2"" count_band_dir_Y=""2"" />
        </StbSecBar_Arrangement>
      </StbSecColumn_RC>
      <StbSecColumn_RC id=""12"" name=""P1"" floor=""1FL"" kind_column=""POST"" strength_concrete=""Fc24"">
        <StbSecFigure><StbSecRect DX=""300"" DY=""300"" /></StbSecFigure>
      </StbSecColumn_RC>
      <StbSecBeam_RC id=""21"" name=""G1"" floor=""2FL"" kind_beam=""GIRDER"" strength_concrete=""Fc24""
          strength_reinforcement_main=""SD345"" D_reinforcement_main=""D22"" strength_stirrup=""SD295A"" D_stirrup=""D10"">
        <StbSecFigure><StbSecStraight width=""400"" depth=""700"" /></StbSecFigure>
        <StbSecBar_Arrangement>
          <StbSecBeam_Start_End_Section pos=""START"" count_main_top_1st=""5"" count_main_bottom_1st=""3"" count_stirrup=""2"" pitch_stirrup=""100"" />
          <StbSecBeam_Start_End_Section pos=""END"" count_main_top_1st=""5"" count_main_bottom_1st=""3"" count_stirrup=""2"" pitch_stirrup=""100"" />
        </StbSecBar_Arrangement>
      </StbSecBeam_RC>
    </StbSections>
  </StbModel>
</ST_BRIDGE>";

    private static string TempFile(string text)
    {
        // A GUID in "N" form gives 32 hex digits with no hyphens, so files from separate calls and
        // runs never share a name; the file gets no extension.
        string path = Path.Combine(Path.GetTempPath(), "jaltator_" + Guid.NewGuid().ToString("N"));
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// Split keeps empty fields, so each row's length also counts its trailing empty columns, which
    /// the length checks below depend on; the file must be read as code page 932, the encoding it
    /// is written in.
    /// </summary>
    private static string[][] Rows(string csv, string kind)
    {
        return File.ReadAllLines(csv, Encoding.GetEncoding(932)).Select(l => l.Split('\t')).Where(f => f[0] == kind).ToArray();
    }

    [Fact]
    public void LoadedFileIsWrittenAsCsvRows()
    {
        var sections = new Sections();
        Assert.True(sections.LoadStbFile(TempFile(Stb)));
        Assert.Equal("1.4.00", sections.Version);
        Assert.Equal("SampleApp", sections.ApplicationName);
        // The XML lists 2FL first, yet the stories come back ordered by level: 1FL at 0, then 2FL
        // at 3500. A story's height is the gap to the story above it (3500 − 0 = 3500 for 1FL),
        // and 0 for the top story.
        Assert.Equal(new[] { "1FL|0|3500|1|2", "2FL|3500|0|2|2" },
            sections.StoryDataAry.Select(s => s.storyName + "|" + s.storyFL + "|" + s.storyHeight + "|" + s.storyDispCode + "|" + s.storyKind));

        // The main window sets the kind of a story (5: 屋上).
        sections.GetBuildingStorey(1).storyKind = 5;
        // An empty file is only a place to write to; the output replaces its contents.
        string csv = TempFile("");
        var errMsg = new List<string>();
        Assert.True(sections.OutputStbDataCsvFile(csv, new stbLoadData.OutputStbDataSetting { SlabUnderFloorMode = 1 }, errMsg, "RCSS"));
        Assert.Empty(errMsg);

        Assert.Equal("Building|1||||0|1|0|||", string.Join("|", Rows(csv, "Building").Single()));
        // GetBuildingStorey(1) picks the second story in level order, 2FL, so the kind 5 set above
        // shows on the 2FL row while 1FL keeps 2.
        Assert.Equal(new[] { "1|1|1FL|3500|2|||0|1", "1|2|2FL|0|5|||3500|2" }, Rows(csv, "BuildingStorey").Select(f => string.Join("|", f.Skip(1))));
        // The axes come out sorted by name, X1 before X2, though the XML has X2 first. Each row
        // runs 1000 past the nodes: X1 at x 0 goes from y −1000 to 1000 because every node lies at
        // y 0, and Y1 runs from x −1000 to 7000 over nodes 0 to 6000. The distance field is the
        // gap to the next axis (6000 for X1, 0 for X2). The last field is the axis id from the
        // XML.
        Assert.Equal(new[] { "1|1|X1|6000|0|-1000|0|1000||||||31", "1|2|X2|0|6000|-1000|6000|1000||||||32", "2|1|Y1|0|-1000|0|7000|0||||||33" },
            Rows(csv, "GridAxis").Select(f => string.Join("|", f.Skip(2))));
        Assert.Equal("0|0|0|0|0|1|0|0", string.Join("|", Rows(csv, "OutputOption").Single().Skip(1)));

        // The first PropertyColumn row is C1's; its last field, index 58, holds the section id 11.
        string[] columnSection = Rows(csv, "PropertyColumn")[0];
        Assert.Equal(59, columnSection.Length);
        Assert.Equal(new[] { "21", "1", "1", "C1", "Fc24", "1", "600", "700", "SD345", "D22", "12" }, columnSection.Skip(2).Take(11));
        Assert.Equal("11", columnSection[58]);
        string[][] columns = Rows(csv, "Column");
        // The post has its own section (12) yet is written as a Column row of the same 35 fields,
        // with x 3000 at index 31 and its id at index 34.
        Assert.Equal(new[] { 35, 35, 35 }, columns.Select(f => f.Length));
        Assert.Equal(new[] { "C1|0|101", "C1|6000|102", "P1|3000|103" }, columns.Select(f => f[5] + "|" + f[31] + "|" + f[34]));

        // The section is shared by a girder and a foundation girder: it stays a girder (33); its
        // start and end bars are read.
        string[] beamSection = Rows(csv, "PropertyBeam").Single();
        Assert.Equal(89, beamSection.Length);
        Assert.Equal(new[] { "33", "2", "1", "G1", "Fc24", "0" }, beamSection.Skip(2).Take(6));
        // Indices 10 and 11 hold width and depth, 16 and 21 the start section's top and bottom bar
        // counts, 50 the end section's top count, and 88 the section id.
        Assert.Equal(new[] { "400", "700", "5", "3", "5", "21" }, new[] { 10, 11, 16, 21, 50, 88 }.Select(i => beamSection[i]));
        string[][] beams = Rows(csv, "Beam");
        Assert.Equal(new[] { 46, 46 }, beams.Select(f => f.Length));
        // Index 2 is the part code of each member: girder 201 gets 33 and foundation girder 202
        // gets 31, even though both use section 21.
        Assert.Equal(new[] { "33|0|6000|201", "31|0|6000|202" }, beams.Select(f => f[2] + "|" + f[9] + "|" + f[12] + "|" + f[45]));

        // The RC drawing file made from the CSV: the axes, their two crossings, the columns on
        // them and the girders on Y1; only the post, off the crossings, is named.
        var drc = new DrawRC();
        // errMsg is still empty here, so the single message checked below can only come from this
        // call.
        Assert.True(drc.OutputRcDrawFile(csv, csv + ".k9r", Path.GetTempPath(), errMsg, "RCSS", 2));
        Assert.Contains("柱 P1:", errMsg.Single());
        // Tags counted in order: three axes, two crossings (X1 and X2 with Y1), the two columns as
        // 21 (the post is not drawn among them), one foundation girder as 31 and one girder as 33.
        Assert.Equal(new[] { 3, 2, 2, 1, 1 }, new[] { Config.Tag_Grid, Config.Tag_GridPoint, 21, 31, 33 }.Select(t => drc.DrawCB.TagsElements(t).Count));
    }

    [Fact]
    public void FailuresAreReportedByTheResult()
    {
        // The first file does not parse as XML, and the second parses but has no ST_BRIDGE root;
        // both load calls fail.
        Assert.False(new Sections().LoadStbFile(TempFile("not XML")));
        Assert.False(new Sections().LoadStbFile(TempFile("<IFC version=\"1\" />")));

        var sections = new Sections();
        Assert.True(sections.LoadStbFile(TempFile(Stb)));
        var errMsg = new List<string>();
        // The temp folder cannot be opened as a file, so the write fails and the failure is
        // reported in errMsg.
        Assert.False(sections.OutputStbDataCsvFile(Path.GetTempPath(), new stbLoadData.OutputStbDataSetting(), errMsg, "RCSS"));
        Assert.NotEmpty(errMsg);
    }
}
