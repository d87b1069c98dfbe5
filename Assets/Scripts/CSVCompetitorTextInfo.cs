/*
 * Builds a dictionary of text rows, each with an id, a type, an integer parameter and a string,
 * from a text asset. This happens on the first Instance() call, which requires _asset and IsLoaded
 * to be set first. InitCSV undoes a per-char XOR, discards two lines, takes the column count from
 * the third, parses the rest and unloads the asset in its finally block. Lookups go through
 * GetItem, and each getter copies one field or reports a miss with false.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class CSVCompetitorTextInfo
{
	public const string ASSET_PATH_NAME = "CSV/CSVCompetitorTextInfo";
	static CSVCompetitorTextInfo ms_kInstance = null;
	public static TextAsset _asset = null;
	public static bool IsLoaded = false;
	/// <summary>
	/// One parsed data row. nType and nParam come from columns 1 and 2, and strText is column 3
	/// trimmed.
	/// </summary>
	public class Item
	{
        public int id;
        public int nType;
        public int nParam;
        public string strText;
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	private CSVCompetitorTextInfo()
	{
		InitCSV();
	}
	public static CSVCompetitorTextInfo Instance()
	{
		if(ms_kInstance == null)
		{
			ms_kInstance = new CSVCompetitorTextInfo();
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCompetitorTextInfo");
		}

		if (!IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

        // XOR with 0xFF changes the low byte of each char, for example 0x96 to 0x69 ('i'). 0xFF
        // and 0 pass through unchanged.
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

			int nColumCount = field.Length;
			// read data and get object one by one      
			line = reader.ReadLine();    
            int linenum = 4;
			while (line != null)
			{
				field = CSVReader.SplitCsvLine(line);     
		        if (field.Length != nColumCount)
		        {
		            Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCompetitorTextInfo: {1} != {2}", linenum, field.Length, nColumCount));
		        }

				Item item = new Item();
				if (0 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCompetitorTextInfo", linenum));
				} 
				// Convert.ToInt32 throws on a non-numeric id, and the catch then ends the load
				// with earlier rows kept.
				item.id = Convert.ToInt32(field[0]);
				if (1 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCompetitorTextInfo", linenum));
				} 
				item.nType = Convert.ToInt32(field[1]);
				if (2 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCompetitorTextInfo", linenum));
				} 
				item.nParam = Convert.ToInt32(field[2]);
				if (3 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCompetitorTextInfo", linenum));
				} 
				item.strText = field[3].Trim();
				// A repeated id is logged, and then Add throws, so parsing stops at that row.
				if (m_kItems.ContainsKey(item.id))
				Debug.LogError(string.Format("The id {0} is duplicated in CSVCompetitorTextInfo, line {1}", item.id, linenum));
				m_kItems.Add(item.id, item);
				line = reader.ReadLine();
                ++linenum;
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCompetitorTextInfo load failed");
			Debug.LogError(ex.Message);
			if (reader != null)
			{
                reader.Close();
                reader.Dispose();
            }
        }
		finally
		{
			// The finally block unloads the asset on both the success and the exception path.
			Resources.UnloadAsset(_asset);
			_asset = null;
		}
	}
	
	public bool Getd(int csvid, out int nValue)
	{
		CSVCompetitorTextInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;		
	}
	
	/// <summary>
	/// This overloads object.GetType() by its parameters. The parameterless GetType() still returns
	/// the runtime type.
	/// </summary>
	public bool GetType(int csvid, out int nValue)
	{
		CSVCompetitorTextInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nType;
		return true;		
	}
	
	public bool GetParam(int csvid, out int nValue)
	{
		CSVCompetitorTextInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nParam;
		return true;		
	}
	
	/// <summary>
	/// Returns the trimmed text of column 3, or string.Empty and false when csvid is not loaded.
	/// </summary>
	public bool GetText(int csvid, out string strValue)
	{
		CSVCompetitorTextInfo.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strText;
		return true;		
	}
}
