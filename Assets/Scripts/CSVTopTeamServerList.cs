/*
 * Loads the server-list table, rows of an integer id and a trimmed name, into a dictionary and
 * serves name lookups by id. A loader outside this class must set _asset and IsLoaded before the
 * first Instance() call, since the private constructor parses once and the singleton is never
 * rebuilt. The text is bit-flipped character by character, three header lines are consumed, and
 * each remaining line becomes an Item. GetItem, Getd and GetName signal an unknown id with null,
 * false, 0 or an empty string.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;

public class CSVTopTeamServerList
{
    public class Item
    {
        public int id;
        public string strName;
    }
    public const string ASSET_PATH_NAME = "CSV/CSVTopTeamServerList";
    private static CSVTopTeamServerList ms_kInstance = null;
    /// <summary>
    /// Keyed by the id column; holds only rows parsed before any exception stopped the load.
    /// </summary>
    public Dictionary<int, CSVTopTeamServerList.Item> m_kItems = new Dictionary<int, CSVTopTeamServerList.Item>();
    public static UnityEngine.TextAsset _asset;
    public static bool IsLoaded = false;

    private CSVTopTeamServerList()
    {
        InitCSV();
    }

    /// <summary>
    /// The first call runs InitCSV inside the constructor; if IsLoaded was still false then, this
    /// instance stays empty for good.
    /// </summary>
    public static CSVTopTeamServerList Instance()
    {
        if (CSVTopTeamServerList.ms_kInstance == null)
        {
            CSVTopTeamServerList.ms_kInstance = new CSVTopTeamServerList();
        }
        return CSVTopTeamServerList.ms_kInstance;
    }

    public CSVTopTeamServerList.Item GetItem(int nIndex)
    {
        CSVTopTeamServerList.Item item = null;
        if (m_kItems.TryGetValue(nIndex, out item))
        {
            return item;
        }
        else
            return null;
    }

    private void InitCSV()
	{
        if (_asset == null)
        {
            Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVTopTeamServerList");
        }

        // Returns before touching _asset, so the TextAsset is neither parsed nor unloaded on this
        // path.
        if (!CSVTopTeamServerList.IsLoaded)
        {
            Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
            return;
        }

        // Flips the low eight bits of every UTF-16 unit except 0xFF and 0; for example 0x00B1
        // becomes 0x004E ('N').
        char[] txtbytes = CSVTopTeamServerList._asset.text.ToCharArray();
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
            // Third line sets the expected column count, two for this table, though extra columns
            // are only logged.
            strLine = reader.ReadLine();
            string[] pars = CSVReader.SplitCsvLine(strLine);
            int nColumnNum = pars.Length;
            strLine = reader.ReadLine();
            int nLine = 4;
            while (strLine != null)
            {
                 pars = CSVReader.SplitCsvLine(strLine);
                if (pars.Length != nColumnNum)
                {
                    Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVTopTeamServerList: {1} != {2}",
                        nLine, pars.Length, nColumnNum));
                }

                CSVTopTeamServerList.Item kItem = new CSVTopTeamServerList.Item();
                // Missing columns are only logged here; the pars index that follows then throws
                // and the catch ends the load.
                if (0 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVTopTeamServerList", nLine));
                }
                kItem.id = System.Convert.ToInt32(pars[0]);
                if (1 >= pars.Length)
                {
                    Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVTopTeamServerList", nLine));
                }
                kItem.strName = pars[1].Trim();
                // After this log, Add throws on the repeated key and parsing stops at that line.
                if (m_kItems.ContainsKey(kItem.id))
                {
                    Debug.LogError(string.Format("The id {0} is duplicated in CSVTopTeamServerList, line {1}",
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
			Debug.LogError("CSVTopTeamServerList load failed");
			Debug.LogError(e.Message);
			reader.Close();
            reader.Dispose();
        }
		finally
        {
            // Releases the TextAsset whether parsing succeeded or failed; _asset is null
            // afterwards.
            Resources.UnloadAsset(_asset);
            _asset = null;
		}
	}

	/// <summary>
	/// nValue equals csvid whenever the row exists.
	/// </summary>
	public bool Getd(int csvid, out int nValue)
	{
        CSVTopTeamServerList.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
			nValue = 0;
			return false;
        }
        nValue = kItem.id;
		return true;
	}

    /// <summary>
    /// An unknown id yields string.Empty and false.
    /// </summary>
    public bool GetName(int csvid,out string strValue)
    {
        CSVTopTeamServerList.Item kItem = GetItem(csvid);
        if (kItem == null)
        {
            strValue = string.Empty;
            return false;
        }
        strValue = kItem.strName;
		return true;
	}
}
