using System.Collections.Generic;

/// <summary>
/// The player's cards, keyed by guid.
/// </summary>
public class SYSCardSystem
{
    /// <summary>
    /// A guid that no card has.
    /// </summary>
    public const int INVALID_GUID = -1;

    static SYSCardSystem ms_kInstance = null;

    public Dictionary<int, Card> m_kCards = new Dictionary<int, Card>();

    public static SYSCardSystem Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new SYSCardSystem();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Null when no card has the guid.
    /// </summary>
    public Card FindOneCard(int nGuid)
    {
        Card kCard = null;
        if (m_kCards.TryGetValue(nGuid, out kCard))
        {
            return kCard;
        }
        return null;
    }
}
