/*
 * Loads rows of an id and four time strings from a text asset into a dictionary behind a lazily
 * created single instance. InitCSV reverses a per-char XOR on the asset text, skips a three-line
 * header, stores each row's trimmed strings and finally unloads the asset. It runs once, from the
 * private constructor, so _asset and IsLoaded must be set before the first Instance() call. The
 * getters return the stored strings unparsed, or string.Empty with false for an unknown id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class CSVCompetitorInfo
{
	public const string ASSET_PATH_NAME = "CSV/CSVCompetitorInfo";
	static CSVCompetitorInfo ms_kInstance = null;
	public static TextAsset _asset = null;
	public static bool IsLoaded = false;
	/// <summary>
	/// The four time fields are kept as the table's text. No parsing or format check is done at
	/// load.
	/// </summary>
	public class Item
	{
        public int id;
        public string strPrimaryTime;
        public string strAdvancedTime;
        public string strStartTime;
        public string strEndTime;
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	private CSVCompetitorInfo()
	{
		InitCSV();
	}
	/// <summary>
	/// The instance is cached even when InitCSV returned early or failed, so later calls see the
	/// same, possibly empty, table.
	/// </summary>
	public static CSVCompetitorInfo Instance()
	{
		if(ms_kInstance == null)
		{
			ms_kInstance = new CSVCompetitorInfo();
		}
		
		return ms_kInstance;
	}
	
	public Item GetItem(int nIndex)
	{
		Item item = null;
		if (m_kItems.TryGetValue(nIndex, out item))
		{
			return item;
		}
        return null;
    }

	private void InitCSV()
	{
		if (_asset == null)
		{
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCompetitorInfo");
		}

		// If IsLoaded is false the method returns before the try, so the finally block does not
		// run and _asset is left in place.
		if (!IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

        // Each char other than 0xFF and 0 is XORed with 0xFF, restoring for instance 0xCD to 0x32
        // ('2').
        char[] szinfo = _asset.text.ToCharArray();
        for (int i = 0; i < szinfo.Length; ++i)
        {
            if (szinfo[i] == '\xFF' || szinfo[i] == '\0')
            {
                continue;
            }
            szinfo[i] = (char)(szinfo[i] ^ '\xFF');
        }
        string decryptor = new string(szinfo);
        byte[] info = System.Text.Encoding.UTF8.GetBytes(decryptor);
		MemoryStream stream = new MemoryStream(info);

		StreamReader reader = null;
		try
		{
			// The restored text is re-encoded as UTF-8 bytes and read back through a StreamReader,
			// so ReadLine splits rows on line breaks.
			reader = new StreamReader(stream, Encoding.UTF8);
			reader.ReadLine();
			reader.ReadLine();

			//解析描述行,wkcsvlog的第三行
			string line = reader.ReadLine();      
			string[] field = CSVReader.SplitCsvLine(line);            

			int nColumCount = field.Length;
			// read data and get object one by one      
			line = reader.ReadLine();    
            int linenum = 4;
			while (line != null)
			{
				field = CSVReader.SplitCsvLine(line);     
		        // A differing field count only logs the line number and both counts. The row is
		        // still parsed.
		        if (field.Length != nColumCount)
		        {
		            Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCompetitorInfo: {1} != {2}", linenum, field.Length, nColumCount));
		        }

				Item item = new Item();
				// The check logs when column 0 is absent. The field access right after it still
				// throws and ends the load through the catch.
				if (0 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCompetitorInfo", linenum));
				} 
				item.id = Convert.ToInt32(field[0]);
				if (1 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCompetitorInfo", linenum));
				} 
				// Columns 1 to 4 are stored after Trim, so " 10:00 " is kept as "10:00".
				item.strPrimaryTime = field[1].Trim();
				if (2 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCompetitorInfo", linenum));
				} 
				item.strAdvancedTime = field[2].Trim();
				if (3 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCompetitorInfo", linenum));
				} 
				item.strStartTime = field[3].Trim();
				if (4 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCompetitorInfo", linenum));
				} 
				item.strEndTime = field[4].Trim();
				// A duplicate id logs here, and then Add throws, stopping the load with earlier
				// rows kept.
				if (m_kItems.ContainsKey(item.id))
				Debug.LogError(string.Format("The id {0} is duplicated in CSVCompetitorInfo, line {1}", item.id, linenum));
				m_kItems.Add(item.id, item);
				line = reader.ReadLine();
                ++linenum;
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCompetitorInfo load failed");
			Debug.LogError(ex.Message);
			if (reader != null)
			{
                reader.Close();
                reader.Dispose();
            }
        }
		finally
		{
			// The asset is released and cleared whether the loop ended normally or through the
			// catch.
			Resources.UnloadAsset(_asset);
			_asset = null;
		}
	}
	
	public bool Getd(int csvid, out int nValue)
	{
		CSVCompetitorInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;		
	}
	
	/// <summary>
	/// A miss gives string.Empty and false. A found row may also hold an empty string, so check the
	/// return value.
	/// </summary>
	public bool GetPrimaryTime(int csvid, out string strValue)
	{
		CSVCompetitorInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strPrimaryTime;
		return true;		
	}
	
	public bool GetAdvancedTime(int csvid, out string strValue)
	{
		CSVCompetitorInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strAdvancedTime;
		return true;		
	}
	
	public bool GetStartTime(int csvid, out string strValue)
	{
		CSVCompetitorInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strStartTime;
		return true;		
	}
	
	/// <summary>
	/// The end time is returned as stored text. Comparing it with the start time is left to the
	/// caller.
	/// </summary>
	public bool GetEndTime(int csvid, out string strValue)
	{
		CSVCompetitorInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strEndTime;
		return true;		
	}
}
