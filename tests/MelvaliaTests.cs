/*
 * Tests that OutputIfcDataInRC writes a SectionList's column, beam and slab sections into the list
 * tables of a project database reached over ODBC. CreateBukken builds a fresh database for each
 * test from Schema.sql, and rows are read back through DataBaseAccess sorted by キー. One test
 * writes the sections twice and checks that only one run's rows remain. It also checks the stored
 * formats: right-aligned fixed widths, diameters without their letter, and materials stored as
 * master codes. The other test adds a column with an unlabelled floor code and checks that only
 * the column table is left empty, with an error in LogUtility's list.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using MELVALIA;
using MELVALIA.DataBase;
using SELNORO_COMMON_LIB.DataObject;
using SELNORO_COMMON_LIB.Utility;
using Xunit;

public class MelvaliaTests
{
    // A project database made from MELVALIA's Schema.sql, with the masters the sections name; the
    // project name is the database's path without ".db" (tests/App.config).
    private static string CreateBukken()
    {
        // The path, without ".db", is put into the configured connection string, so each test
        // works on its own new database.
        string bukken = Path.Combine(Path.GetTempPath(), "melvalia_" + Guid.NewGuid().ToString("N"));
        using (var connection = new OdbcConnection(ConnectionString(bukken)))
        {
            connection.Open();
            // Schema.sql is split at semicolons and only pieces that contain TABLE or INSERT are
            // run, which drops blank tails and any other text. The three master rows map Fc24 to 2
            // and SD390 to 4, the codes expected in the stored lists.
            string[] statements = File.ReadAllText("Schema.sql").Split(';').Concat(new[] {
                "INSERT INTO [コンクリート強度マスタ] VALUES ('Fc24', '2')",
                "INSERT INTO [鉄筋材種マスタ] VALUES ('SD345', '3')",
                "INSERT INTO [鉄筋材種マスタ] VALUES ('SD390', '4')" }).ToArray();
            foreach (string sql in statements.Where(s => s.Contains("TABLE") || s.Contains("INSERT")))
            {
                new OdbcCommand(sql, connection).ExecuteNonQuery();
            }
        }
        return bukken;
    }

    private static string ConnectionString(string bukken)
    {
        // The "{0}" in App.config's "Bukken" connection string is replaced with the project path.
        return ConfigurationManager.ConnectionStrings["Bukken"].ConnectionString.Replace("{0}", bukken);
    }

    private static DataRow[] ReadRows(string bukken, string table)
    {
        using (var dba = new DataBaseAccess(ConnectionString(bukken)))
        {
            // Ordering by キー gives the rows a stable order, independent of how the database
            // returns them.
            return dba.getDataTableAll(table).Rows.Cast<DataRow>().OrderBy(r => r["キー"]).ToArray();
        }
    }

    /// <summary>
    /// headKei fills the head's first bar row; the foot's diameter goes in its first row (footKei1)
    /// or its third row (footKei3), and the unused one is left empty.
    /// </summary>
    private static HashiraDanmen Column(string kigo, string kai, string headKei, string footKei1, string footKei3)
    {
        return new HashiraDanmen
        {
            kigo = kigo, buiKbn = "21", kaiHyojiCd = kai, ifcIdentifier = kigo + kai, concreteKyodo = "Fc24", keijo = "1",
            danmenLengthX = "600", danmenLengthY = "700",
            tyutoShukin1Honsu = "4", tyutoShukin1Kei = headKei, tyutoShukin1Zaishu = "SD390",
            tyukyakuShukin1Honsu = "4", tyukyakuShukin1Kei = footKei1, tyukyakuShukin3Kei = footKei3, tyukyakuShukin1Zaishu = "SD390",
            hoopkinKei = "D13", hoopkinZaishu = "SD345", hoopkinPitch = "100", hoopkinXHonsu = "2", hoopkinYHonsu = "2",
        };
    }

    private static SectionList Sections()
    {
        var sections = new SectionList { _appName = "FKSRC80" };
        sections.lHashiraDanmen.Add(Column("C1", "2", "D25", "D25", ""));
        sections.lHashiraDanmen.Add(Column("C1", "1", "D25", "D25", ""));
        // The foot's diameter stands in its third row only.
        sections.lHashiraDanmen.Add(Column("C2", "1", "D25", "", "D22"));
        sections.lHariDanmen.Add(new HariDanmen { kigo = "G1", buiKbn = "33", kaiHyojiCd = "2", concreteKyodo = "Fc24", tyuoHarihaba = "400", tyuoHarisei = "800", shukin1Kei = "D25", shukin1Zaishu = "SD390", tyuoShukin1Ue1 = "4", tyuoShukin1Shita1 = "3" });
        sections.lHariDanmen.Add(new HariDanmen { kigo = "FG1", buiKbn = "31", kaiHyojiCd = "0", concreteKyodo = "Fc24", tyuoHarihaba = "500", tyuoHarisei = "1500" });
        sections.lYukaDanmen.Add(new YukaDanmen { kigo = "S1", buiKbn = "41", kaiHyojiCd = "1", concreteKyodo = "Fc24", yukaAtu = "150", ueTanpenTyuo1Kei = "D10", ueTanpenTyuo1Zaishu = "SD345", ueTanpenTyuoPitch = "@200" });
        // The same slab S1 on floor 2 with no bars; the check below expects the two floors merged
        // into one row.
        sections.lYukaDanmen.Add(new YukaDanmen { kigo = "S1", buiKbn = "41", kaiHyojiCd = "2", concreteKyodo = "Fc24", yukaAtu = "150" });
        return sections;
    }

    // Columns on two floors (one with its foot's diameter in the third row), a footing beam and a
    // beam, and one slab on two floors; written twice, the tables hold the rows of one run.
    [Fact]
    public void OutputWritesColumnBeamAndSlabLists()
    {
        string bukken = CreateBukken();
        new OutputIfcDataInRC().output(Sections(), bukken);
        // The second run must replace the rows of the first; the counts below would double
        // otherwise.
        new OutputIfcDataInRC().output(Sections(), bukken);

        DataRow[] columns = ReadRows(bukken, "柱リスト");
        // Fields are padded to fixed widths: 記号 to 8 characters and 階１ to 2, as in "C1      |1 ".
        Assert.Equal(new[] { "C1      |1 ", "C1      |2 ", "C2      |1 " }, columns.Select(r => r["記号"] + "|" + r["階１"]));
        Assert.Equal(new object[] { " 600", " 700", "25", "4", " 8", "2" },
            new[] { "断面短辺", "断面長辺", "主筋１径", "主筋１材種", "主筋１本数", "コンクリート強度" }.Select(c => columns[0][c]));
        // For C2 the foot's D22 from the third row becomes the lower diameter 22, and the head's
        // D25 the upper 25.
        Assert.Equal(new object[] { "22", "25", " 8" }, new[] { "径違い１下径", "径違い１上径", "径違い１本数" }.Select(c => columns[2][c]));

        DataRow[] beams = ReadRows(bukken, "梁リスト");
        // FG1's floor code 0 is stored as "F", and FG sorts before G.
        Assert.Equal(new[] { "FG|FG1     |F ", "G |G1      |2 " }, beams.Select(r => r["部位"] + "|" + r["記号"] + "|" + r["階１"]));
        Assert.Equal(new object[] { " 400", " 800", " 4", " 3" }, new[] { "梁巾", "梁成", "主筋１中央上１", "主筋１中央下１" }.Select(c => beams[1][c]));

        DataRow slab = Assert.Single(ReadRows(bukken, "床一般リスト"));
        // The two S1 sections form one row from 階１ "F " to 階２ "2 ". The pitch "@200" is stored as
        // 200 and SD345 as its master code 3.
        Assert.Equal(new object[] { "S1      ", "F ", "2 ", " 150", "10", "3", "200" },
            new[] { "記号", "階１", "階２", "厚", "短辺上中央径１", "短辺上中央材種１", "短辺上中央ピッチ" }.Select(c => slab[c]));
    }

    [Fact]
    public void FloorCodeWithoutLabelLosesOnlyItsOwnTable()
    {
        string bukken = CreateBukken();
        SectionList sections = Sections();
        // "X" is a floor code with no label, so only the column table's write fails.
        sections.lHashiraDanmen.Add(Column("C3", "X", "D25", "D25", ""));
        new OutputIfcDataInRC().output(sections, bukken);

        Assert.Empty(ReadRows(bukken, "柱リスト"));
        Assert.Contains(LogUtility.GetMsgList(), m => m.Key == "E" && m.Value.StartsWith("柱リストの作成に失敗しました。"));
        Assert.Equal(2, ReadRows(bukken, "梁リスト").Length);
        Assert.Single(ReadRows(bukken, "床一般リスト"));
    }
}
