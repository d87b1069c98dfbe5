/*
 * Builds a lookup of resource rows from a text asset. Each row has an id, a second integer id, up
 * to five integer source ids, two description strings, an index and a tab number. The first
 * Instance() call runs InitCSV, which needs _asset and IsLoaded set by outside code beforehand.
 * InitCSV restores the text by XOR, skips a three-line header, parses each row into an Item and
 * finally unloads the asset. The getters then read the dictionary and report an absent id with
 * false and a zero or empty value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class CSVCommonRes
{
	public const string ASSET_PATH_NAME = "CSV/CSVCommonRes";
	static CSVCommonRes ms_kInstance = null;
	public static TextAsset _asset = null;
	public static bool IsLoaded = false;
	public class Item
	{
        public int id;
        public int nCsvId;
        public string strResDesc;
        public string strConSumeDesc;
        public int nIndex;
        public int nTab;
        /// <summary>
        /// This always has five slots. Slots that the row's list does not reach keep 0.
        /// </summary>
        public int[] sourceIds = new int[5];
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	/// <summary>
	/// Equals 4, the last valid index of sourceIds. The fill loop checks it besides the array
	/// length.
	/// </summary>
	public static readonly int Max_sourceIdsIndex = ( 5 - 1 );
	private CSVCommonRes()
	{
		InitCSV();
	}
	public static CSVCommonRes Instance()
	{
		if(ms_kInstance == null)
		{
			ms_kInstance = new CSVCommonRes();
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCommonRes");
		}

		if (!IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

        // XOR with 0xFF flips only the low byte of each char, so 0x9C becomes 0x63. Chars equal to
        // 0xFF or 0 are skipped.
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
			reader = new StreamReader(stream, Encoding.UTF8);
			reader.ReadLine();
			reader.ReadLine();

			//解析描述行,wkcsvlog的第三行
			string line = reader.ReadLine();      
			string[] field = CSVReader.SplitCsvLine(line);            

			// The third line's field count is the width that every data row is compared against.
			int nColumCount = field.Length;
			// read data and get object one by one      
			line = reader.ReadLine();    
            int linenum = 4;
			while (line != null)
			{
				field = CSVReader.SplitCsvLine(line);     
		        if (field.Length != nColumCount)
		        {
		            Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCommonRes: {1} != {2}", linenum, field.Length, nColumCount));
		        }

				Item item = new Item();
				// These column checks only log. The index on the next line still throws when the
				// column is missing, and the catch then stops the whole load.
				if (0 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCommonRes", linenum));
				} 
				item.id = Convert.ToInt32(field[0]);
				if (1 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCommonRes", linenum));
				} 
				item.nCsvId = Convert.ToInt32(field[1]);
				if (2 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCommonRes", linenum));
				} 
				// Column 2 is a '|'-separated list, so "3|7" gives sourceIds {3, 7, 0, 0, 0}.
				// Parts past the fifth are ignored. An empty column yields one empty part, and
				// Convert.ToInt32 rejects that with a FormatException, which ends the load.
				string[] sourceIds = field[2].Trim().Split('|');
				for (int i = 0; i < item.sourceIds.Length && i < sourceIds.Length && i <= Max_sourceIdsIndex; ++i)
				{
					item.sourceIds[i] = Convert.ToInt32(sourceIds[i]);
				}
				if (3 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCommonRes", linenum));
				} 
				item.strResDesc = field[3].Trim();
				if (4 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCommonRes", linenum));
				} 
				item.strConSumeDesc = field[4].Trim();
				if (5 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVCommonRes", linenum));
				} 
				item.nIndex = Convert.ToInt32(field[5]);
				if (6 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVCommonRes", linenum));
				} 
				item.nTab = Convert.ToInt32(field[6]);
				// A duplicated id makes Add throw after the log. Loading then stops with the
				// earlier rows kept.
				if (m_kItems.ContainsKey(item.id))
				Debug.LogError(string.Format("The id {0} is duplicated in CSVCommonRes, line {1}", item.id, linenum));
				m_kItems.Add(item.id, item);
				line = reader.ReadLine();
                ++linenum;
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCommonRes load failed");
			Debug.LogError(ex.Message);
			if (reader != null)
			{
                reader.Close();
                reader.Dispose();
            }
        }
		finally
		{
			// The asset is unloaded and cleared whether parsing finished or not.
			Resources.UnloadAsset(_asset);
			_asset = null;
		}
	}
	
	public bool Getd(int csvid, out int nValue)
	{
		CSVCommonRes.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;		
	}
	
	/// <summary>
	/// Both csvid here and nValue are ids, but the lookup key is the row id from column 0, and
	/// nValue is column 1.
	/// </summary>
	public bool GetCsvId(int csvid, out int nValue)
	{
		CSVCommonRes.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nCsvId;
		return true;		
	}
	
	/// <summary>
	/// Returns the trimmed text of column 3, or string.Empty with false when the id is absent.
	/// </summary>
	public bool GetResDesc(int csvid, out string strValue)
	{
		CSVCommonRes.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strResDesc;
		return true;		
	}
	
	public bool GetConSumeDesc(int csvid, out string strValue)
	{
		CSVCommonRes.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strConSumeDesc;
		return true;		
	}
	
	public bool GetIndex(int csvid, out int nValue)
	{
		CSVCommonRes.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nIndex;
		return true;		
	}
	
	/// <summary>
	/// As with the other getters, 0 is both a possible tab value and the miss value, so callers
	/// should test the return value.
	/// </summary>
	public bool GetTab(int csvid, out int nValue)
	{
		CSVCommonRes.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nTab;
		return true;		
	}
}
