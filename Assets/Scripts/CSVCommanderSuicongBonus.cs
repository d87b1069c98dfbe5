/*
 * Loads a two-column table of integer ids and float bonuses from a text asset into a dictionary,
 * which is held by a single instance built on first use. Outside code must set _asset and IsLoaded
 * before the first Instance() call. The private constructor runs InitCSV once and the instance is
 * then cached, so a failed load leaves an empty table for the rest of the run. The getters only
 * read the finished dictionary and report a missing id with null or false.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class CSVCommanderSuicongBonus
{
	public const string ASSET_PATH_NAME = "CSV/CSVCommanderSuicongBonus";
	static CSVCommanderSuicongBonus ms_kInstance = null;
	public static TextAsset _asset = null;
	public static bool IsLoaded = false;
	public class Item
	{
        public int id;
        public float fBonus;
	}
	/// <summary>
	/// Keyed by the id in column 0 of each data row; it is filled only inside InitCSV.
	/// </summary>
	public Dictionary<int, Item> m_kItems = new Dictionary<int, Item>();
	private CSVCommanderSuicongBonus()
	{
		InitCSV();
	}
	/// <summary>
	/// Lazy and not locked, so the first call does the whole parse on the calling thread.
	/// </summary>
	public static CSVCommanderSuicongBonus Instance()
	{
		if(ms_kInstance == null)
		{
			ms_kInstance = new CSVCommanderSuicongBonus();
		}
		
		return ms_kInstance;
	}
	
	/// <summary>
	/// Returns null, not an exception, when nIndex is not a loaded id.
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
			Debug.LogError("_asset is null in InitCSV, the reason may be that CsvManager doesn't contain CSVCommanderSuicongBonus");
		}

		if (!IsLoaded)
		{
			Debug.LogError(" This should never happen. The logic must be wrong, since CsvManager should stay in PreloadAssets.");
			return;
		}

        // Each char has its low 8 bits flipped by XOR with 0xFF, so 0xBE becomes 0x41 ('A'). Chars
        // equal to 0xFF or 0 are left as they are.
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
			// The first two lines are skipped and the third only sets nColumCount. Data starts on
			// the fourth line, which is why linenum starts at 4.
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
		        // A column-count mismatch is only logged, and the row is still parsed.
		        if (field.Length != nColumCount)
		        {
		            Debug.LogError(string.Format("ColumnNum is not equal in line {0} of CSVCommanderSuicongBonus: {1} != {2}", linenum, field.Length, nColumCount));
		        }

				Item item = new Item();
				if (0 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 1 in Line {0} CSVCommanderSuicongBonus", linenum));
				} 
				item.id = Convert.ToInt32(field[0]);
				if (1 >= field.Length)
				{
					Debug.LogError(string.Format("Column is less than 2 in Line {0} CSVCommanderSuicongBonus", linenum));
				} 
				// InvariantCulture makes "1.5" parse as 1.5 whatever the device locale.
				item.fBonus = float.Parse(field[1], System.Globalization.CultureInfo.InvariantCulture);
				// A duplicate id is logged, and then Add throws. The catch ends the load, and the
				// rows added before it stay.
				if (m_kItems.ContainsKey(item.id))
				Debug.LogError(string.Format("The id {0} is duplicated in CSVCommanderSuicongBonus, line {1}", item.id, linenum));
				m_kItems.Add(item.id, item);
				line = reader.ReadLine();
                ++linenum;
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception ex)
		{
			Debug.LogError("CSVCommanderSuicongBonus load failed");
			Debug.LogError(ex.Message);
			if (reader != null)
			{
                reader.Close();
                reader.Dispose();
            }
        }
		finally
		{
			// This runs after success and failure alike, so the asset is released and _asset is
			// null afterwards.
			Resources.UnloadAsset(_asset);
			_asset = null;
		}
	}
	
	public bool Getd(int csvid, out int nValue)
	{
		CSVCommanderSuicongBonus.Item item = GetItem(csvid);
		if (item == null)
		{
			nValue = 0;
			return false;
		}
		// On success this equals csvid, since that is the key the item was stored under.
		nValue = item.id;
		return true;		
	}
	
	public bool GetBonus(int csvid, out float fValue)
	{
		CSVCommanderSuicongBonus.Item item = GetItem(csvid);
		if (item == null)
		{
			fValue = 0;
			return false;
		}
		// On a miss fValue is 0, so the return value, not the bonus, tells a zero bonus from an
		// absent id.
		fValue = item.fBonus;
		return true;		
	}
}
