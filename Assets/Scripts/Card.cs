using System.Collections.Generic;

/// <summary>
/// One of the player's cards.
/// </summary>
public class Card
{
    /// <summary>
    /// The talent chosen on each passive row, row by row; 0 is no choice.
    /// </summary>
    public List<int> m_kListTalentChoose = new List<int>();
}
