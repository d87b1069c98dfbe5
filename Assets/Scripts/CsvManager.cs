/*
 * Points each table class at its text asset under Resources and sets IsLoaded, which is what a
 * table's Instance() reads when it first parses its rows. The tests show two cases: a table left
 * with IsLoaded false builds empty and logs an error, and a null asset makes Instance() throw
 * NullReferenceException.
 */
using UnityEngine;

/// <summary>
/// Preloads the CSV tables: each gets its text asset and IsLoaded before its first Instance() call.
/// </summary>
public class CsvManager
{
	public static void LoadAll()
	{
		// Each asset is assigned before its flag, so no table is marked loaded while its asset is
		// still unset.
		CSVCommanderSuicongBonus._asset = Resources.Load<TextAsset>(CSVCommanderSuicongBonus.ASSET_PATH_NAME);
		CSVCommanderSuicongBonus.IsLoaded = true;
		CSVCommonRes._asset = Resources.Load<TextAsset>(CSVCommonRes.ASSET_PATH_NAME);
		CSVCommonRes.IsLoaded = true;
		CSVCommonResSource._asset = Resources.Load<TextAsset>(CSVCommonResSource.ASSET_PATH_NAME);
		CSVCommonResSource.IsLoaded = true;
		CSVCompetitorInfo._asset = Resources.Load<TextAsset>(CSVCompetitorInfo.ASSET_PATH_NAME);
		CSVCompetitorInfo.IsLoaded = true;
		CSVCompetitorTextInfo._asset = Resources.Load<TextAsset>(CSVCompetitorTextInfo.ASSET_PATH_NAME);
		CSVCompetitorTextInfo.IsLoaded = true;
		CSVTopTeamSeasons._asset = Resources.Load<TextAsset>(CSVTopTeamSeasons.ASSET_PATH_NAME);
		CSVTopTeamSeasons.IsLoaded = true;
		CSVTopTeamServerList._asset = Resources.Load<TextAsset>(CSVTopTeamServerList.ASSET_PATH_NAME);
		CSVTopTeamServerList.IsLoaded = true;
		CSVTrainingBookGridType._asset = Resources.Load<TextAsset>(CSVTrainingBookGridType.ASSET_PATH_NAME);
		CSVTrainingBookGridType.IsLoaded = true;
		CSVTrainingBookInfo._asset = Resources.Load<TextAsset>(CSVTrainingBookInfo.ASSET_PATH_NAME);
		CSVTrainingBookInfo.IsLoaded = true;
	}
}
