/*
 * Loads the top-team seasons table from a preloaded TextAsset into a dictionary of Item rows keyed
 * by id, and serves lookups by id. A loader outside this class must assign _asset and set IsLoaded
 * before the first Instance() call, because the private constructor parses right away and the
 * singleton is built only once. Parsing flips the low eight bits of the text's characters, skips
 * two header lines, takes the column count from the third line, then turns each later line into an
 * Item. Each Get method goes through GetItem and signals an unknown id with false plus 0 or an
 * empty string.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;

public class CSVTopTeamSeasons
{
    /// <summary>
    /// One parsed data row; columns 0 to 14 fill the fields in declaration order, and columns 6 and
    /// 7 are pipe-separated lists that fill the two arrays.
    /// </summary>
    public class Item
    {
        public int id;
        public string strOpenTime;
        public int nDurationTime;
        public int iTrialTeamReward;
        public int iTrialWinGradeReward;
        public int iTrialFailGradeReward;
        /// <summary>
        /// Max_arrFinalTeamRewardIndex + 1 gives 4 slots; slots the CSV cell does not supply stay
        /// 0.
        /// </summary>
        public int[] arrFinalTeamReward = new int[Max_arrFinalTeamRewardIndex + 1];
        /// <summary>
        /// Max_arrFinalServerRewardIndex + 1 gives 5 slots, zero-filled like the team array.
        /// </summary>
        public int[] arrFinalServerReward = new int[Max_arrFinalServerRewardIndex + 1];
        public string strRewardDesc;
        public string strRuleDesc;
        public string strDesc;
        public string strPrimaryTime;
        public string strAdvancedTime;
        public string strStartTime;
        public string strEndTime;
    }
    public const string ASSET_PATH_NAME = "CSV/CSVTopTeamSeasons";
    /// <summary>
    /// Set on the first Instance() call and never replaced, so a load that was skipped or stopped
    /// early leaves that same partly filled instance in use.
    /// </summary>
    private static CSVTopTeamSeasons ms_kInstance = null;
    /// <summary>
    /// Highest index written into arrFinalTeamReward; it also fixes that array's length, and the
    /// index limit in the parse loop reads the same value, so the two stay in step.
    /// </summary>
    public static readonly int Max_arrFinalTeamRewardIndex = 3;
    public static readonly int Max_arrFinalServerRewardIndex = 4;
    /// <summary>
    /// Filled only by InitCSV, with one entry per data line up to the first line that throws.
    /// </summary>
    public Dictionary<int, CSVTopTeamSeasons.Item> m_kItems = new Dictionary<int, CSVTopTeamSeasons.Item>();
    /// <summary>
    /// Read once by InitCSV, which then unloads it and sets it to null in the finally block,
    /// whether parsing succeeded or not.
    /// </summary>
    public static UnityEngine.TextAsset _asset;
    /// <summary>
    /// While false, InitCSV logs and returns without parsing, so the instance keeps an empty
    /// m_kItems.
    /// </summary>
    public static bool IsLoaded = false;

    private CSVTopTeamSeasons()
    {
        InitCSV();
    }

    /// <summary>
    /// Creates the singleton on the first call, which runs the whole CSV parse; no lock is taken
    /// around the null check.
    /// </summary>
    public static CSVTopTeamSeasons Instance()
    {
        if (CSVTopTeamSeasons.ms_kInstance == null)
        {
            CSVTopTeamSeasons.ms_kInstance = new CSVTopTeamSeasons();
        }
        return CSVTopTeamSeasons.ms_kInstance;
    }

    /// <summary>
    /// Returns null rather than throwing when the id was never loaded; every getter below relies on
    /// that null.
    /// </summary>
    public CSVTopTeamSeasons.Item GetItem(int nIndex)
    {
        CSVTopTeamSeasons.Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }
        else
            return null;
    }

    private void InitCSV()
	{
        // Only logs; when IsLoaded is true the _asset.text access below then throws
        // NullReferenceException outside the try, which leaves the constructor and keeps
        // ms_kInstance null.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTopTeamSeasons");
        }

        if (!CSVTopTeamSeasons.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // XORs each UTF-16 code unit with 0xFF, flipping its low eight bits, and leaves units
        // equal to 0xFF or 0 as they are. Example: 0x00BE becomes 0x0041 ('A'), and 0x4E2D becomes
        // 0x4ED2 because the high byte is untouched.
        char[] txtbytes = CSVTopTeamSeasons._asset.text.ToCharArray();
        for (var i = 0; i < txtbytes.Length; ++i)
        {
            if (txtbytes[i] != 0xFF && txtbytes[i] != 0X0000)
            {
                txtbytes[i] ^= (char)0xFF;
            }
        }
        string txtall = new string(txtbytes);
        // Re-encodes the restored text as UTF-8 so that StreamReader, told to use UTF-8, can read
        // it back line by line.
        byte[] bytes = Encoding.UTF8.GetBytes(txtall);
        MemoryStream stream = new MemoryStream(bytes);

        StreamReader reader = null;
		try
        {
            reader = new StreamReader(stream, System.Text.Encoding.UTF8);
            // The first two lines are read and thrown away; the third is split only to fix
            // nColumnNum, the expected column count for every data line.
            string strLine = reader.ReadLine();
            strLine = reader.ReadLine();
            strLine = reader.ReadLine();
            string[] pars = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = pars.Length;
            strLine = reader.ReadLine();
            int nLine = 4;
            while (strLine != null)
            {
                 pars = CSVReader.SplitCsvLine(strLine);
                // A column-count mismatch is only logged; the row is still parsed with whatever
                // columns it has.
                if (pars.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVTopTeamSeasons: {1} != {2}",
                        nLine, pars.Length, nColumnNum));
                }

                CSVTopTeamSeasons.Item kItem = new CSVTopTeamSeasons.Item();
                // These per-column checks only log; the index access after each still runs, so a
                // row with too few columns throws IndexOutOfRangeException, the catch ends the
                // load, and rows added before it are kept.
                if (0 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVTopTeamSeasons", nLine));
                }
                // Convert.ToInt32 throws FormatException on text that is not an integer, which
                // also ends the load through the catch.
                kItem.id = System.Convert.ToInt32(pars[0]);
                if (1 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strOpenTime = pars[1].Trim();
                if (2 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.nDurationTime = System.Convert.ToInt32(pars[2]);
                if (3 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.iTrialTeamReward = System.Convert.ToInt32(pars[3]);
                if (4 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.iTrialWinGradeReward = System.Convert.ToInt32(pars[4]);
                if (5 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.iTrialFailGradeReward = System.Convert.ToInt32(pars[5]);
                if (6 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVTopTeamSeasons", nLine));
                }
                // Pipe-separated list; at most 4 values are stored and extra values are ignored.
                // Example: "10|20" gives {10, 20, 0, 0}.
                string[] strArrs = pars[6].Trim().Split('|');
                for (int i = 0; i <= Max_arrFinalTeamRewardIndex && i < strArrs.Length; ++i)
                {
                    kItem.arrFinalTeamReward[i] = System.Convert.ToInt32(strArrs[i]);
                }
                if (7 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVTopTeamSeasons", nLine));
                }
                // Same scheme with 5 slots. Example: "1|2|3|4|5|6" gives {1, 2, 3, 4, 5} and the 6
                // is dropped.
                string[] strServerArrs = pars[7].Trim().Split('|');
                for (int i = 0; i <= Max_arrFinalServerRewardIndex && i < strServerArrs.Length; ++i)
                {
                    kItem.arrFinalServerReward[i] = System.Convert.ToInt32(strServerArrs[i]);
                }
                if (8 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strRewardDesc = pars[8].Trim();
                if (9 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strRuleDesc = pars[9].Trim();
                if (10 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strDesc = pars[10].Trim();
                if (11 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strPrimaryTime = pars[11].Trim();
                if (12 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strAdvancedTime = pars[12].Trim();
                if (13 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strStartTime = pars[13].Trim();
                if (14 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 15 in Line {0} CSVTopTeamSeasons", nLine));
                }
                kItem.strEndTime = pars[14].Trim();
                // A duplicate id is logged, then Dictionary.Add throws ArgumentException, so
                // loading stops at that line and the first row with the id stays.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVTopTeamSeasons, line {1}",
                        kItem.id, nLine));
                }

                m_kItems.Add(kItem.id, kItem);
                strLine = reader.ReadLine();
                ++nLine;
            }
            reader.Close();
            reader.Dispose();
        }
		catch (Exception e)
        {
			Debug.LogError("CSVTopTeamSeasons load failed");
			Debug.LogError(e.Message);
			reader.Close();
            reader.Dispose();
        }
		finally
        {
            // Runs after both success and failure, so the TextAsset is released as soon as this
            // single parse ends.
            Resources.UnloadAsset(_asset);
            _asset = null;
		}
	}

	/// <summary>
	/// Returns the stored id, so on success nValue equals csvid; it works as an existence check.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.id;
		return true;
	}

    /// <summary>
    /// On an unknown id the out value is string.Empty, not null, so callers can use it without a
    /// null check.
    /// </summary>
    public bool GetOpenTime(int csvid,out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strOpenTime;
		return true;
	}

    /// <summary>
    /// Integer getters report a missing row as 0, so check the bool return to tell a missing row
    /// from a stored 0.
    /// </summary>
    public bool GetDurationTime(int csvid, out int nValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nDurationTime;
		return true;
	}

    public bool GetTrialTeamReward(int csvid, out int nValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.iTrialTeamReward;
		return true;
	}

    public bool GetTrialWinGradeReward(int csvid, out int nValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.iTrialWinGradeReward;
		return true;
	}

    public bool GetTrialFailGradeReward(int csvid, out int nValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.iTrialFailGradeReward;
		return true;
	}

    /// <summary>
    /// Values come back already trimmed, as InitCSV stored them.
    /// </summary>
    public bool GetRewardDesc(int csvid,out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strRewardDesc;
		return true;
	}

    public bool GetRuleDesc(int csvid,out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strRuleDesc;
		return true;
	}

    public bool GetDesc(int csvid, out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strDesc;
        return true;
    }

    public bool GetPrimaryTime(int csvid, out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strPrimaryTime;
        return true;
    }

    public bool GetAdvancedTime(int csvid, out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strAdvancedTime;
        return true;
    }

    public bool GetStartTime(int csvid, out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strStartTime;
        return true;
    }

    /// <summary>
    /// Like the other time getters, returns the raw trimmed cell text; nothing here parses it as a
    /// date or time.
    /// </summary>
    public bool GetEndTime(int csvid, out string strValue)
    {
        CSVTopTeamSeasons.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strEndTime;
        return true;
    }
}
