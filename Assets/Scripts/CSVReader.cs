using System.Collections.Generic;
using System.Text;

/// <summary>
/// Splits one line of a CSV table into its fields.
/// </summary>
public class CSVReader
{
	/// <summary>
	/// Splits at the commas outside double quotes. A quoted field loses its quotes and a doubled
	/// quote inside it stands for one; every field comes back, empty ones included.
	/// </summary>
	public static string[] SplitCsvLine(string line)
	{
		List<string> kFields = new List<string>();
		StringBuilder kField = new StringBuilder();
		bool bInQuotes = false;
		for (int i = 0; i < line.Length; ++i)
		{
			char c = line[i];
			if (bInQuotes)
			{
				if (c != '"')
				{
					kField.Append(c);
				}
				else if (i + 1 < line.Length && line[i + 1] == '"')
				{
					kField.Append('"');
					++i;
				}
				else
				{
					bInQuotes = false;
				}
			}
			else if (c == '"')
			{
				bInQuotes = true;
			}
			else if (c == ',')
			{
				kFields.Add(kField.ToString());
				kField.Length = 0;
			}
			else
			{
				kField.Append(c);
			}
		}
		kFields.Add(kField.ToString());
		return kFields.ToArray();
	}
}
