/*
 * Builds a lookup of rows describing how a resource is gained. Each row has an id, a resource
 * type, a description, a gain-system number, a title, description and icon string, and up to three
 * integer values in nGainUI. Outside code must fill _asset and set IsLoaded before the first
 * Instance() call. The private constructor then runs InitCSV once: it restores the text with an
 * XOR pass, reads the header width, parses eight columns per row and unloads the asset. The
 * getters read the finished dictionary and return false with 0 or string.Empty for an unknown id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class CSVCommonResSource
{
	public const string ASSET_PATH_NAME = "CSV/CSVCommonResSource";
	static CSVCommonResSource ms_kInstance = null;
	public static TextAsset _asset = null;
	public static bool IsLoaded = false;
	public class Item
	{
        public int id;
        public int nResType;
        public string strResDesc;
        public int nGainSys;
        public string strGainUITitle;
        public string strGainUIDesc;
        public string strGainUIIcon;
        /// <summary>
        /// Fixed at three entries. Positions that the row's list does not supply stay 0.
        /// </summary>
        public int[] nGainUI = new int[3];
	}
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	/// <summary>
	/// Equals 2, the last index of nGainUI, used as an extra bound in the fill loop.
	/// </summary>
	public static readonly int Max_nGainUIIndex = ( 3 - 1 );
	private CSVCommonResSource()
	{
		InitCSV();
	}
	public static CSVCommonResSource Instance()
	{
		if(ms_kInstance == null)
		{
			ms_kInstance = new CSVCommonResSource();
		}
		
		return ms_kInstance;
	}
	
	/// <summary>
	/// This is a plain dictionary lookup that returns null for an id that never loaded or whose row
	/// came after a failing one.
	/// </summary>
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCommonResSource");
		}

		if (!IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

        // Flipping the low 8 bits of every char except 0xFF and 0 turns, for example, 0xCE into
        // 0x31 ('1').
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
		        // A width mismatch is reported, but the row is still read column by column.
		        if (field.Length != nColumCount)
		        {
		            Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCommonResSource: {1} != {2}", linenum, field.Length, nColumCount));
		        }

				Item item = new Item();
				// Each of these checks logs a short row. The following field access then throws,
				// and the catch ends loading with earlier rows kept.
				if (0 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCommonResSource", linenum));
				} 
				item.id = Convert.ToInt32(field[0]);
				if (1 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCommonResSource", linenum));
				} 
				item.nResType = Convert.ToInt32(field[1]);
				if (2 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 3 in Line {0} CSVCommonResSource", linenum));
				} 
				item.strResDesc = field[2].Trim();
				if (3 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 4 in Line {0} CSVCommonResSource", linenum));
				} 
				item.nGainSys = Convert.ToInt32(field[3]);
				if (4 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 5 in Line {0} CSVCommonResSource", linenum));
				} 
				// Column 4 is split on '|', so "12|5" fills nGainUI as {12, 5, 0}, and a fourth
				// part would be ignored. An empty column gives a single empty part, which
				// Convert.ToInt32 rejects, ending the load.
				string[] GainUIArrary = field[4].Trim().Split('|');
				for (int i = 0; i < item.nGainUI.Length && i < GainUIArrary.Length && i <= Max_nGainUIIndex; ++i)
				{
					item.nGainUI[i] = Convert.ToInt32(GainUIArrary[i]);
				}
				if (5 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 6 in Line {0} CSVCommonResSource", linenum));
				} 
				// The three string columns are trimmed but otherwise stored as written. They are
				// not checked for content.
				item.strGainUITitle = field[5].Trim();
				if (6 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 7 in Line {0} CSVCommonResSource", linenum));
				} 
				item.strGainUIDesc = field[6].Trim();
				if (7 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 8 in Line {0} CSVCommonResSource", linenum));
				} 
				item.strGainUIIcon = field[7].Trim();
				// A repeated id is logged, and then Add throws ArgumentException. The catch logs
				// the message, and no later rows load.
				if (m_kItems.ContainsKey(item.id))
				Debug.LogError(string.Format("The id {0} is duplicated in CSVCommonResSource, line {1}", item.id, linenum));
				m_kItems.Add(item.id, item);
				line = reader.ReadLine();
                ++linenum;
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCommonResSource load failed");
			Debug.LogError(ex.Message);
			if (reader != null)
			{
                reader.Close();
                reader.Dispose();
            }
        }
		finally
		{
			// The finally block releases the asset on every path through the try, so the raw text
			// is gone after InitCSV.
			Resources.UnloadAsset(_asset);
			_asset = null;
		}
	}
	
	public bool Getd(int csvid, out int nValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.id;
		return true;		
	}
	
	/// <summary>
	/// Like every getter here, this makes one GetItem lookup and copies one field.
	/// </summary>
	public bool GetResType(int csvid, out int nValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nResType;
		return true;		
	}
	
	public bool GetResDesc(int csvid, out string strValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strResDesc;
		return true;		
	}
	
	/// <summary>
	/// nGainSys is returned as the raw integer from column 3. On a miss it is 0 with false.
	/// </summary>
	public bool GetGainSys(int csvid, out int nValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		nValue = item.nGainSys;
		return true;		
	}
	
	public bool GetGainUITitle(int csvid, out string strValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strGainUITitle;
		return true;		
	}
	
	public bool GetGainUIDesc(int csvid, out string strValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strGainUIDesc;
		return true;		
	}
	
	/// <summary>
	/// The icon string is column 7, trimmed. It is string.Empty with false on a miss.
	/// </summary>
	public bool GetGainUIIcon(int csvid, out string strValue)
	{
		CSVCommonResSource.Item item = GetItem(csvid);
		if (item == null)
		{
			strValue = string.Empty;
			return false;
		}
		strValue = item.strGainUIIcon;
		return true;		
	}
}
