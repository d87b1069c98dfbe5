/*
 * Loads the training-book grid type table from a preloaded TextAsset into Item rows of one integer
 * id and four trimmed strings, keyed by id. The sequence matches the other CSV tables: _asset and
 * IsLoaded must be set before the first Instance() call, the constructor runs InitCSV once,
 * InitCSV flips the low bits of each character, reads the column count from the third line and
 * parses every line after it. Parsing stops at the first line that throws, keeping earlier rows,
 * and the asset is unloaded either way. Each getter looks up by id and returns false with an empty
 * value when the id is absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;

public class CSVTrainingBookGridType
{
    /// <summary>
    /// Fields map to columns 0 to 4 in order; the four string fields are stored trimmed and are not
    /// interpreted further here.
    /// </summary>
    public class Item
    {
        public int id;
        public string strTypeName;
        public string strBroderPath;
        public string strLimitType;
        public string strLimitDesc;
    }
    public const string ASSET_PATH_NAME = "CSV/CSVTrainingBookGridType";
    private static CSVTrainingBookGridType ms_kInstance = null;
    /// <summary>
    /// One Item per successfully parsed line; ids are unique because a repeated id ends the load.
    /// </summary>
    public Dictionary<int, CSVTrainingBookGridType.Item> m_kItems = new Dictionary<int, CSVTrainingBookGridType.Item>();
    /// <summary>
    /// Consumed and then set to null by InitCSV, so it has to be assigned before the first
    /// Instance() call.
    /// </summary>
    public static UnityEngine.TextAsset _asset;
    public static bool IsLoaded = false;

    private CSVTrainingBookGridType()
    {
        InitCSV();
    }

    /// <summary>
    /// Builds the instance on first use; nothing calls InitCSV again later, so data added to the
    /// asset afterwards is never seen.
    /// </summary>
    public static CSVTrainingBookGridType Instance()
    {
        if (CSVTrainingBookGridType.ms_kInstance == null)
        {
            CSVTrainingBookGridType.ms_kInstance = new CSVTrainingBookGridType();
        }
        return CSVTrainingBookGridType.ms_kInstance;
    }

    public CSVTrainingBookGridType.Item GetItem(int nIndex)
    {
        CSVTrainingBookGridType.Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }
        else
            return null;
    }

    private void InitCSV()
	{
        // Only logs; with IsLoaded true, the _asset.text read below then throws
        // NullReferenceException outside the try and no instance is stored.
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTrainingBookGridType");
        }

        if (!CSVTrainingBookGridType.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // XOR with 0xFF on each character other than 0xFF and 0; for example 0x00CF becomes 0x0030
        // ('0').
        char[] txtbytes = CSVTrainingBookGridType._asset.text.ToCharArray();
        for (var i = 0; i < txtbytes.Length; ++i)
        {
            if (txtbytes[i] != 0xFF && txtbytes[i] != 0X0000)
            {
                txtbytes[i] ^= (char)0xFF;
            }
        }
        string txtall = new string(txtbytes);
        byte[] bytes = Encoding.UTF8.GetBytes(txtall);
        MemoryStream stream = new MemoryStream(bytes);

        StreamReader reader = null;
		try
        {
            reader = new StreamReader(stream, System.Text.Encoding.UTF8);
            string strLine = reader.ReadLine();
            strLine = reader.ReadLine();
            // Lines one and two are skipped; the split of line three sets nColumnNum, which here
            // should be 5.
            strLine = reader.ReadLine();
            string[] pars = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = pars.Length;
            strLine = reader.ReadLine();
            // 1-based line counter for log messages, starting at the first data row.
            int nLine = 4;
            while (strLine != null)
            {
                 pars = CSVReader.SplitCsvLine(strLine);
                if (pars.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVTrainingBookGridType: {1} != {2}",
                        nLine, pars.Length, nColumnNum));
                }

                CSVTrainingBookGridType.Item kItem = new CSVTrainingBookGridType.Item();
                // The length checks log but do not skip; an index past the end throws and the
                // catch stops the load.
                if (0 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVTrainingBookGridType", nLine));
                }
                // A non-numeric id makes Convert.ToInt32 throw FormatException, ending the load at
                // this line.
                kItem.id = System.Convert.ToInt32(pars[0]);
                if (1 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVTrainingBookGridType", nLine));
                }
                kItem.strTypeName = pars[1].Trim();
                if (2 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVTrainingBookGridType", nLine));
                }
                kItem.strBroderPath = pars[2].Trim();
                if (3 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVTrainingBookGridType", nLine));
                }
                kItem.strLimitType = pars[3].Trim();
                if (4 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVTrainingBookGridType", nLine));
                }
                kItem.strLimitDesc = pars[4].Trim();
                // The duplicate is logged, then Add throws ArgumentException, so this row and all
                // rows after it are not loaded.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVTrainingBookGridType, line {1}",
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
			Debug.LogError("CSVTrainingBookGridType load failed");
			Debug.LogError(e.Message);
			reader.Close();
            reader.Dispose();
        }
		finally
        {
            // Runs in every case, so the asset can be parsed only this once.
            Resources.UnloadAsset(_asset);
            _asset = null;
		}
	}

	/// <summary>
	/// On success nValue equals csvid.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
        CSVTrainingBookGridType.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.id;
		return true;
	}

    /// <summary>
    /// String getters return string.Empty for an unknown id; the bool result tells that apart from
    /// a stored empty cell.
    /// </summary>
    public bool GetTypeName(int csvid,out string strValue)
    {
        CSVTrainingBookGridType.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strTypeName;
		return true;
	}

    /// <summary>
    /// Returns the trimmed column 2 text.
    /// </summary>
    public bool GetBroderPath(int csvid,out string strValue)
    {
        CSVTrainingBookGridType.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strBroderPath;
		return true;
	}

    public bool GetLimitType(int csvid,out string strValue)
    {
        CSVTrainingBookGridType.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strLimitType;
		return true;
	}

    /// <summary>
    /// Returns the trimmed column 4 text, or string.Empty with false if the id is absent.
    /// </summary>
    public bool GetLimitDesc(int csvid,out string strValue)
    {
        CSVTrainingBookGridType.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strLimitDesc;
		return true;
	}
}
