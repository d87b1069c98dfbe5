/*
 * Checks each CSV table's getters against the test assets after CsvManager has set them up, and
 * checks the parsing and error paths with deliberately broken assets. Every getter returns a bool
 * and writes an out value: a found row gives true and the column's value, an absent id gives false
 * with 0, 0f or string.Empty. Tables cache one parsed instance in a private static field, so each
 * case clears that field first. The assembly runs its tests one at a time because they share that
 * static state and Console.Error.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test goes through CsvManager's load and the table's Instance(), as the game joins them.
public class CsvTablesTests
{
    /// <summary>
    /// A table's singleton never loads twice, so each case starts it afresh.
    /// </summary>
    static void Reset(Type kTable)
    {
        // Clears the cached instance through reflection. The asset and IsLoaded stay as they are,
        // so the next Instance() parses the same asset again.
        kTable.GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    static void LoadAll()
    {
        foreach (Type kTable in typeof(CsvManager).Assembly.GetTypes())
        {
            // Only types whose names start with CSV and that hold the private ms_kInstance field
            // are reset, which leaves out CsvManager and any CSV-named type without a cache.
            if (kTable.Name.StartsWith("CSV") && kTable.GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static) != null)
            {
                Reset(kTable);
            }
        }
        // Caches are cleared first and assets assigned after, so every Instance() call from here
        // on parses afresh.
        CsvManager.LoadAll();
    }

    /// <summary>
    /// The value a getter gave, once it said that the id is there.
    /// </summary>
    static T Got<T>(bool bFound, T value)
    {
        // Fails the test when the getter reports the id absent, so a default out value cannot pass
        // for a real one.
        Assert.True(bFound);
        return value;
    }

    static void Missing(bool bFound, object value, object empty)
    {
        // A miss must both return false and leave the out value at the expected default; strings
        // come back as string.Empty, not null.
        Assert.False(bFound);
        Assert.Equal(empty, value);
    }

    [Fact]
    public void CommanderSuicongBonus()
    {
        LoadAll();
        CSVCommanderSuicongBonus t = CSVCommanderSuicongBonus.Instance();
        // Arguments are evaluated left to right, so Getd has already written nId by the time nId
        // is passed to Got.
        Assert.Equal(2, Got(t.Getd(2, out int nId), nId));
        Assert.Equal(1.25f, Got(t.GetBonus(2, out float fBonus), fBonus));
        // Both rows come back as floats with their fractions kept, 1.25 for row 2 and 0.5 for row
        // 1.
        Assert.Equal(0.5f, Got(t.GetBonus(1, out fBonus), fBonus));
        Missing(t.GetBonus(3, out fBonus), fBonus, 0f);
        Missing(t.Getd(3, out nId), nId, 0);

        // The table's "0.5" is read alike where the player's culture writes decimals with a comma.
        CultureInfo kCulture = CultureInfo.CurrentCulture;
        // de-DE writes decimals with a comma, so a parse that followed the current culture would
        // read "0.5" differently.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // The table must be parsed again under the new culture, since the first parse is
            // cached.
            LoadAll();
            Assert.Equal(0.5f, Got(CSVCommanderSuicongBonus.Instance().GetBonus(1, out fBonus), fBonus));
        }
        finally
        {
            // Restored in finally so that a failed assertion does not leave later tests running
            // under de-DE.
            CultureInfo.CurrentCulture = kCulture;
        }
    }

    [Fact]
    public void CommonRes()
    {
        LoadAll();
        CSVCommonRes t = CSVCommonRes.Instance();
        Assert.Equal(102, Got(t.Getd(102, out int n), n));
        Assert.Equal(2002, Got(t.GetCsvId(102, out n), n));
        Assert.Equal("Food", Got(t.GetResDesc(102, out string str), str));
        // The text holds literal quotes, which a quoted CSV field carries doubled, as
        // SplitCsvLine's test below shows.
        Assert.Equal("Eaten by \"troops\"", Got(t.GetConSumeDesc(102, out str), str));
        Assert.Equal(2, Got(t.GetIndex(102, out n), n));
        Assert.Equal(1, Got(t.GetTab(102, out n), n));
        // Array columns are compared whole, trailing zeros included; row 101 fills the same five
        // slots as row 102.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, t.GetItem(102).sourceIds);
        Assert.Equal(new[] { 3, 7, 0, 0, 0 }, t.GetItem(101).sourceIds);
        Assert.Equal("Gold, for trade", Got(t.GetResDesc(101, out str), str));
        Missing(t.GetConSumeDesc(103, out str), str, string.Empty);
        Missing(t.GetTab(103, out n), n, 0);
        // GetItem gives null for an absent id rather than an empty row.
        Assert.Null(t.GetItem(103));
    }

    [Fact]
    public void CommonResSource()
    {
        LoadAll();
        CSVCommonResSource t = CSVCommonResSource.Instance();
        Assert.Equal(12, Got(t.Getd(12, out int n), n));
        Assert.Equal(2, Got(t.GetResType(12, out n), n));
        Assert.Equal("Iron", Got(t.GetResDesc(12, out string str), str));
        Assert.Equal(0, Got(t.GetGainSys(12, out n), n));
        Assert.Equal("Mine", Got(t.GetGainUITitle(12, out str), str));
        Assert.Equal("Dig, then smelt", Got(t.GetGainUIDesc(12, out str), str));
        Assert.Equal("icon_mine", Got(t.GetGainUIIcon(12, out str), str));
        Assert.Equal(new[] { 7, 8, 9 }, t.GetItem(12).nGainUI);
        Assert.Equal(new[] { 4, 5, 0 }, t.GetItem(11).nGainUI);
        Missing(t.GetGainUIIcon(13, out str), str, string.Empty);
        Missing(t.GetResType(13, out n), n, 0);
    }

    [Fact]
    public void CompetitorInfo()
    {
        LoadAll();
        CSVCompetitorInfo t = CSVCompetitorInfo.Instance();
        Assert.Equal(2, Got(t.Getd(2, out int n), n));
        Assert.Equal("2027-01-01 10:00", Got(t.GetPrimaryTime(2, out string str), str));
        Assert.Equal("2027-01-03 10:00", Got(t.GetAdvancedTime(2, out str), str));
        Assert.Equal("2027-01-05 20:00", Got(t.GetStartTime(2, out str), str));
        Assert.Equal("2027-01-06 22:00", Got(t.GetEndTime(2, out str), str));
        Missing(t.GetEndTime(3, out str), str, string.Empty);
        Missing(t.Getd(3, out n), n, 0);
    }

    [Fact]
    public void CompetitorTextInfo()
    {
        LoadAll();
        CSVCompetitorTextInfo t = CSVCompetitorTextInfo.Instance();
        Assert.Equal(1, Got(t.Getd(1, out int n), n));
        Assert.Equal(1, Got(t.GetType(1, out n), n));
        Assert.Equal(3, Got(t.GetParam(1, out n), n));
        // Text outside ASCII must come through the load unchanged.
        Assert.Equal("第一名", Got(t.GetText(1, out string str), str));
        Assert.Equal("Top 10, well done", Got(t.GetText(2, out str), str));
        Missing(t.GetText(3, out str), str, string.Empty);
        Missing(t.GetParam(3, out n), n, 0);
    }

    [Fact]
    public void TopTeamSeasons()
    {
        LoadAll();
        CSVTopTeamSeasons t = CSVTopTeamSeasons.Instance();
        Assert.Equal(1, Got(t.Getd(1, out int n), n));
        Assert.Equal("2026-12-01", Got(t.GetOpenTime(1, out string str), str));
        Assert.Equal(14, Got(t.GetDurationTime(1, out n), n));
        Assert.Equal(100, Got(t.GetTrialTeamReward(1, out n), n));
        Assert.Equal(20, Got(t.GetTrialWinGradeReward(1, out n), n));
        Assert.Equal(5, Got(t.GetTrialFailGradeReward(1, out n), n));
        Assert.Equal(new[] { 1, 2, 3, 4 }, t.GetItem(1).arrFinalTeamReward);
        Assert.Equal(new[] { 10, 20, 0, 0, 0 }, t.GetItem(1).arrFinalServerReward);
        Assert.Equal("Season rewards", Got(t.GetRewardDesc(1, out str), str));
        Assert.Equal("Win, then advance", Got(t.GetRuleDesc(1, out str), str));
        Assert.Equal("Season one", Got(t.GetDesc(1, out str), str));
        Assert.Equal("12-02", Got(t.GetPrimaryTime(1, out str), str));
        Assert.Equal("12-05", Got(t.GetAdvancedTime(1, out str), str));
        Assert.Equal("12-08", Got(t.GetStartTime(1, out str), str));
        Assert.Equal("12-14", Got(t.GetEndTime(1, out str), str));
        Missing(t.GetRuleDesc(3, out str), str, string.Empty);
        Missing(t.GetDurationTime(3, out n), n, 0);
    }

    [Fact]
    public void TopTeamServerList()
    {
        LoadAll();
        CSVTopTeamServerList t = CSVTopTeamServerList.Instance();
        Assert.Equal(2, Got(t.Getd(2, out int n), n));
        Assert.Equal("Server Two", Got(t.GetName(2, out string str), str));
        Missing(t.GetName(3, out str), str, string.Empty);
        Missing(t.Getd(3, out n), n, 0);
    }

    [Fact]
    public void TrainingBookGridType()
    {
        LoadAll();
        CSVTrainingBookGridType t = CSVTrainingBookGridType.Instance();
        Assert.Equal(2, Got(t.Getd(2, out int n), n));
        Assert.Equal("Defence", Got(t.GetTypeName(2, out string str), str));
        Assert.Equal("border/blue", Got(t.GetBroderPath(2, out str), str));
        // This column is read as a string, so the expected value is "2", not the number 2.
        Assert.Equal("2", Got(t.GetLimitType(2, out str), str));
        Assert.Equal("Defence books, level 2", Got(t.GetLimitDesc(2, out str), str));
        Missing(t.GetLimitDesc(3, out str), str, string.Empty);
        Missing(t.Getd(3, out n), n, 0);
    }

    [Fact]
    public void TrainingBookInfo()
    {
        LoadAll();
        CSVTrainingBookInfo t = CSVTrainingBookInfo.Instance();
        Assert.Equal(2, Got(t.Getd(2, out int n), n));
        Assert.Equal(2, Got(t.GetType(2, out n), n));
        Assert.Equal(3, Got(t.GetColor(2, out n), n));
        Assert.Equal(4, Got(t.GetLevel(2, out n), n));
        Assert.Equal("兵法", Got(t.GetName(2, out string str), str));
        Assert.Equal("icon_book2", Got(t.GetIcon(2, out str), str));
        Assert.Equal("border/blue", Got(t.GetBroder(2, out str), str));
        Assert.Equal(0, Got(t.GetWuli(2, out n), n));
        Assert.Equal(12, Got(t.GetBing(2, out n), n));
        Assert.Equal(3, Got(t.GetZhili(2, out n), n));
        Assert.Equal(200, Got(t.GetNeedCardSoul(2, out n), n));
        Assert.Equal(1, Got(t.GetNeedCount(2, out n), n));
        Assert.Equal(80, Got(t.GetDestroyCardSoul(2, out n), n));
        Assert.Equal("Troops, and wits", Got(t.GetDesc(2, out str), str));
        Missing(t.GetDesc(3, out str), str, string.Empty);
        Missing(t.GetNeedCount(3, out n), n, 0);
    }

    [Fact]
    public void SplitCsvLineKeepsEmptyFieldsAndUnquotes()
    {
        // Trace: "a"; an empty field between the two commas; "b,""c""" unquotes to b,"c" with its
        // comma kept; " d " keeps its spaces; and the trailing comma yields a last empty field,
        // five fields in all.
        Assert.Equal(new[] { "a", "", "b,\"c\"", " d ", "" }, CSVReader.SplitCsvLine("a,,\"b,\"\"c\"\"\", d ,"));
    }

    /// <summary>
    /// Loads CSVCompetitorTextInfo from an asset under Assets/Resources and gives what it logged.
    /// </summary>
    static string LoadText(string strPath, bool bLoaded)
    {
        // Only this table is reset, and its asset and flag are set by hand rather than through
        // CsvManager, so each case can swap in its own asset.
        Reset(typeof(CSVCompetitorTextInfo));
        CSVCompetitorTextInfo._asset = Resources.Load<TextAsset>(strPath);
        CSVCompetitorTextInfo.IsLoaded = bLoaded;
        StringWriter kLog = new StringWriter();
        TextWriter kError = Console.Error;
        // Console.Error is swapped for a buffer so the load's messages can be checked, and it is
        // restored in finally even when Instance() throws.
        Console.SetError(kLog);
        try
        {
            CSVCompetitorTextInfo.Instance();
        }
        finally
        {
            Console.SetError(kError);
        }
        return kLog.ToString();
    }

    [Fact]
    public void BadRowsStopTheLoadWithTheRowsBeforeKept()
    {
        // A duplicate id stops the load. Ids 1 and 2, read before it, stay in the table, and the
        // log names the offending line.
        string strLog = LoadText("errors/duplicate", true);
        Assert.Equal(new[] { 1, 2 }, CSVCompetitorTextInfo.Instance().m_kItems.Keys);
        Assert.Contains("The id 1 is duplicated in CSVCompetitorTextInfo, line 6", strLog);
        Assert.Contains("CSVCompetitorTextInfo load failed", strLog);

        strLog = LoadText("errors/short-row", true);
        Assert.Equal(new[] { 1 }, CSVCompetitorTextInfo.Instance().m_kItems.Keys);
        Assert.Contains("ColumnNum is not equal in line 5 of CSVCompetitorTextInfo: 2 != 4", strLog);
        Assert.Contains("Column is less than 3 in Line 5 CSVCompetitorTextInfo", strLog);
        Assert.Contains("CSVCompetitorTextInfo load failed", strLog);

        // An unparsable number also stops the load, after id 1 has been kept.
        strLog = LoadText("errors/bad-number", true);
        Assert.Equal(new[] { 1 }, CSVCompetitorTextInfo.Instance().m_kItems.Keys);
        Assert.Contains("CSVCompetitorTextInfo load failed", strLog);
    }

    [Fact]
    public void UnloadedOrMissingAssetLeavesNoTable()
    {
        // With IsLoaded false the real asset is never parsed: the table comes back empty and the
        // error is logged.
        string strLog = LoadText("CSV/CSVCompetitorTextInfo", false);
        Assert.Empty(CSVCompetitorTextInfo.Instance().m_kItems);
        Assert.Contains("This should never happen", strLog);

        // Resources.Load gives null for a path with no asset, and the NullReferenceException from
        // Instance() reaches the test.
        Assert.Throws<NullReferenceException>(() => LoadText("CSV/NoSuchTable", true));
    }
}
