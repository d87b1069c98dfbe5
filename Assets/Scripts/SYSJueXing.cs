/// <summary>
/// 觉醒: the talents chosen on the passive rows of a card.
/// </summary>
public class SYSJueXing
{
    static SYSJueXing ms_kInstance = null;

    public static SYSJueXing Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new SYSJueXing();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// The card's choice on row nIndex, 0 where it has none.
    /// </summary>
    public int GetCardTalentChoose(Card kCard, int nIndex)
    {
        if (nIndex < 0 || nIndex >= kCard.m_kListTalentChoose.Count)
        {
            return 0;
        }
        return kCard.m_kListTalentChoose[nIndex];
    }
}
