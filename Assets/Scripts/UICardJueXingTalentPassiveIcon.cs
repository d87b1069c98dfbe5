using UnityEngine;

/// <summary>
/// 觉醒被动天赋Icon
/// </summary>
public class UICardJueXingTalentPassiveIcon : MonoBehaviour
{
    /// <summary>
    /// 选中标记, shown while the card's choice on the row is this icon's slot
    /// </summary>
    public GameObject m_kObjChoose;

    /// <summary>
    /// Slots count from 1, so that a choice of 0, none, marks no icon.
    /// </summary>
    public void SetData(int nGuid, int nIndex, int nSlot)
    {
        Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
        m_kObjChoose.SetActive(SYSJueXing.Instance().GetCardTalentChoose(kCard, nIndex) == nSlot);
    }
}
