/*
 * Builds a lookup of training-book rows keyed by id from a text asset whose characters are
 * XOR-masked, and serves single fields through getters that return a bool. The caller must assign
 * _asset and set IsLoaded before the first Instance() call; Instance() then runs the private
 * constructor, which runs InitCSV. InitCSV unmasks the text, re-encodes it as UTF-8, reads it line
 * by line and adds one Item per data row to m_kItems, then releases the asset. Every getter goes
 * through GetItem and reports a missing id as false, with 0 or string.Empty as the out value.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;

/// <summary>
/// Table of training books keyed by id, parsed once from the encoded text asset on the first
/// Instance() call.
/// </summary>
public class CSVTrainingBookInfo
{
    /// <summary>
    /// One row: the fields follow the file's column order 0 to 13, so id is column 0 and strDesc is
    /// column 13.
    /// </summary>
    public class Item
    {
        public int id;
        public int nType;
        public int nColor;
        public int nLevel;
        public string strName;
        public string strIcon;
        public string strBroder;
        public int nWuli;
        public int nBing;
        public int nZhili;
        public int nNeedCardSoul;
        public int nNeedCount;
        public int nDestroyCardSoul;
        public string strDesc;
    }
    public const string ASSET_PATH_NAME = "CSV/CSVTrainingBookInfo";
    private static CSVTrainingBookInfo ms_kInstance = null;
    /// <summary>
    /// Filled only by InitCSV and read through GetItem; the getters never change it.
    /// </summary>
    public Dictionary<int, CSVTrainingBookInfo.Item> m_kItems = new Dictionary<int, CSVTrainingBookInfo.Item>();
    /// <summary>
    /// Must be set with IsLoaded before the first Instance() call; InitCSV unloads it and sets it
    /// to null.
    /// </summary>
    public static UnityEngine.TextAsset _asset;
    /// <summary>
    /// If this is still false when Instance() first runs, the table stays empty for the program's
    /// life, because Instance() never rebuilds an instance once one exists.
    /// </summary>
    public static bool IsLoaded = false;

    private CSVTrainingBookInfo()
    {
        // Parsing happens here, so the whole load cost falls on whichever call to Instance() comes
        // first.
        InitCSV();
    }

    /// <summary>
    /// Lazy singleton with no locking; a partial result from a failed first parse is kept for all
    /// later calls.
    /// </summary>
    public static CSVTrainingBookInfo Instance()
    {
        // ms_kInstance is never cleared, so assigning _asset again later is never read.
        if (CSVTrainingBookInfo.ms_kInstance == null)
        {
            CSVTrainingBookInfo.ms_kInstance = new CSVTrainingBookInfo();
        }
        return CSVTrainingBookInfo.ms_kInstance;
    }

    /// <summary>
    /// TryGetValue makes a missing id return null in one lookup instead of throwing
    /// KeyNotFoundException.
    /// </summary>
    public CSVTrainingBookInfo.Item GetItem(int nIndex)
    {
        CSVTrainingBookInfo.Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }
        else
            return null;
    }

    /// <summary>
    /// Decodes the asset, skips two lines, reads the column count from the third and parses rows
    /// from line 4. Fourteen columns are read per row.
    /// </summary>
    private void InitCSV()
	{
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTrainingBookInfo");
        }

        // Returns without loading or releasing the asset.
        if (!CSVTrainingBookInfo.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // With a null asset this read throws NullReferenceException outside the try, so finally
        // does not run and the exception leaves Instance() with ms_kInstance still null; the next
        // Instance() call tries again.
        char[] txtbytes = CSVTrainingBookInfo._asset.text.ToCharArray();
        // Example: a masked char 0x9E becomes 0x9E ^ 0xFF = 0x61; applying the mask twice gives
        // back the input, so the same loop also encodes.
        for (var i = 0; i < txtbytes.Length; ++i)
        {
            // Chars 0x00 and 0xFF are left unchanged; all others are XORed with 0xFF.
            if (txtbytes[i] != 0xFF && txtbytes[i] != 0X0000)
            {
                txtbytes[i] ^= (char)0xFF;
            }
        }
        string txtall = new string(txtbytes);
        // The bytes exist only so StreamReader can split the text into lines; it decodes them back
        // with the same UTF-8 encoding.
        byte[] bytes = Encoding.UTF8.GetBytes(txtall);
        MemoryStream stream = new MemoryStream(bytes);

        StreamReader reader = null;
		try
        {
            reader = new StreamReader(stream, System.Text.Encoding.UTF8);
            // The first two lines are read and discarded; their content is never checked.
            string strLine = reader.ReadLine();
            strLine = reader.ReadLine();
            strLine = reader.ReadLine();
            // nColumnNum is used only for the mismatch message; the field reads below use fixed
            // indexes 0 to 13 whatever this header's width.
            string[] pars = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = pars.Length;
            strLine = reader.ReadLine();
            int nLine = 4;
            // A blank line is not skipped: it is split and parsed like any other row.
            while (strLine != null)
            {
                 pars = CSVReader.SplitCsvLine(strLine);
                // A mismatch is logged only; a short row then throws on its first missing column.
                if (pars.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVTrainingBookInfo: {1} != {2}",
                        nLine, pars.Length, nColumnNum));
                }

                // A fresh Item per row, so a row that throws part way through is never added.
                CSVTrainingBookInfo.Item kItem = new CSVTrainingBookInfo.Item();
                // These checks only log; the index after each still throws when the column is
                // absent and ends the load.
                if (0 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVTrainingBookInfo", nLine));
                }
                // Numeric columns use Convert.ToInt32, which throws on non-numeric text. Rows
                // already read stay in the table.
                kItem.id = System.Convert.ToInt32(pars[0]);
                if (1 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nType = System.Convert.ToInt32(pars[1]);
                if (2 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nColor = System.Convert.ToInt32(pars[2]);
                if (3 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nLevel = System.Convert.ToInt32(pars[3]);
                if (4 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVTrainingBookInfo", nLine));
                }
                // String columns 4, 5, 6 and 13 are trimmed; integer columns are passed to
                // Convert.ToInt32 as they are.
                kItem.strName = pars[4].Trim();
                if (5 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.strIcon = pars[5].Trim();
                if (6 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.strBroder = pars[6].Trim();
                if (7 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nWuli = System.Convert.ToInt32(pars[7]);
                if (8 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 9 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nBing = System.Convert.ToInt32(pars[8]);
                if (9 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 10 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nZhili = System.Convert.ToInt32(pars[9]);
                if (10 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 11 in Line {0} CSVTrainingBookInfo", nLine));
                }
                // An empty field here throws FormatException rather than reading as 0, which ends
                // the load at this row.
                kItem.nNeedCardSoul = System.Convert.ToInt32(pars[10]);
                if (11 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 12 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nNeedCount = System.Convert.ToInt32(pars[11]);
                if (12 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 13 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.nDestroyCardSoul = System.Convert.ToInt32(pars[12]);
                if (13 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 14 in Line {0} CSVTrainingBookInfo", nLine));
                }
                kItem.strDesc = pars[13].Trim();
                // Logged, then Add throws, so loading stops at the first repeated id.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVTrainingBookInfo, line {1}",
                        kItem.id, nLine));
                }

                // Keyed by the parsed id, so the row order in the file does not affect lookups.
                m_kItems.Add(kItem.id, kItem);
                // nLine advances together with the read so the next row's messages name its own
                // line.
                strLine = reader.ReadLine();
                ++nLine;
            }
            // Closing the StreamReader also closes the MemoryStream it wraps.
            reader.Close();
            reader.Dispose();
        }
		catch (Exception e)
        {
			// m_kItems keeps every row added before the exception.
			Debug.LogError("CSVTrainingBookInfo load failed");
			Debug.LogError(e.Message);
			reader.Close();
            reader.Dispose();
        }
		finally
        {
            // Runs on success and on failure, releasing the asset either way.
            Resources.UnloadAsset(_asset);
            // After this _asset is null, so the table cannot be parsed again unless the asset is
            // assigned anew.
            _asset = null;
		}
	}

	/// <summary>
	/// Useful only as an existence test: on success nValue always equals csvid.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.id;
		return true;
	}

    /// <summary>
    /// This overload with an int and an out parameter sits beside object.GetType(); both names
    /// still resolve.
    /// </summary>
    public bool GetType(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nType;
		return true;
	}

    /// <summary>
    /// As with every int getter here, a miss sets nValue to 0, so a caller that ignores the bool
    /// cannot tell a missing row from a stored 0.
    /// </summary>
    public bool GetColor(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nColor;
		return true;
	}

    public bool GetLevel(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nLevel;
		return true;
	}

    /// <summary>
    /// A found row can still give an empty string when the column was blank, since Trim leaves "";
    /// only the bool tells that apart from a missing id.
    /// </summary>
    public bool GetName(int csvid,out string strValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strName;
		return true;
	}

    public bool GetIcon(int csvid,out string strValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strIcon;
		return true;
	}

    public bool GetBroder(int csvid,out string strValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strBroder;
		return true;
	}

    /// <summary>
    /// Returns the value parsed from column 7 at load time; nothing here recomputes or validates
    /// it.
    /// </summary>
    public bool GetWuli(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nWuli;
		return true;
	}

    public bool GetBing(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nBing;
		return true;
	}

    public bool GetZhili(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nZhili;
		return true;
	}

    public bool GetNeedCardSoul(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nNeedCardSoul;
		return true;
	}

    public bool GetNeedCount(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nNeedCount;
		return true;
	}

    public bool GetDestroyCardSoul(int csvid, out int nValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.nDestroyCardSoul;
		return true;
	}

    /// <summary>
    /// strDesc is the last column read, index 13; a row with extra columns is logged as a width
    /// mismatch, but the extra values are never stored.
    /// </summary>
    public bool GetDesc(int csvid,out string strValue)
    {
        CSVTrainingBookInfo.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strDesc;
		return true;
	}
}
