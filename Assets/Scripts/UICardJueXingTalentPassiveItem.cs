/*
 * Fills one row of card icons and a frame from the card found by guid. Each icon gets the guid,
 * the row index and its 1-based position. For rows below Max_Skill_Each the frame's textures are
 * tinted by the card's current choice for that row. SetData must run before the row is shown.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 觉醒被动事件Item
/// </summary>
public class UICardJueXingTalentPassiveItem : MonoBehaviour
{
    /// <summary>
    /// 常驻最大1 次要最多2
    /// </summary>
    const int Max_Skill_Each = 2;

    /// <summary>
    /// 物品提示
    /// </summary>
    public UICardJueXingTalentPassiveTip m_kPanelTip;

    /// <summary>
    /// 常驻选框，次要不显示
    /// </summary>
    public GameObject m_kObjFree;

    /// <summary>
    /// 卡牌数据
    /// </summary>
    private Card m_kCard;

    /// <summary>
    /// 序号
    /// </summary>
    private int m_nIndex;

    /// <summary>
    /// 所有Icon
    /// </summary>
    public List<UICardJueXingTalentPassiveIcon> m_kListIcon = new List<UICardJueXingTalentPassiveIcon>();

    /// <summary>
    /// Holds the invalid guid until SetData stores the caller's value.
    /// </summary>
    private int m_nGuid = SYSCardSystem.INVALID_GUID;

    /// <summary>
    /// 开启颜色
    /// </summary>
    private Color kColorOpen = Color.white;

    /// <summary>
    /// 关闭颜色
    /// </summary>
    private Color kColorClose = new Color(0.6f,0.6f,0.6f);

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// 展示
    /// </summary>
    public void SetData( int nIndex, int nGuid )
    {
        m_nGuid = nGuid;
        m_nIndex = nIndex;
        // The guid and index are stored before this lookup, so they keep the new values even when
        // no card is found.
        m_kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
        if (m_kCard == null)
        {
            // With no card, the row's active state is left as it was.
            return;
        }

        for (int i = 0; i < m_kListIcon.Count; ++i)
        {
            // Positions are 1-based, so three icons get 1, 2 and 3.
            m_kListIcon[i].SetData(m_nGuid,m_nIndex, i + 1);
        }

        int nCurChooseID = SYSJueXing.Instance().GetCardTalentChoose(m_kCard, nIndex);

        // Max_Skill_Each is 2, so only rows 0 and 1 show the frame.
        if (nIndex < Max_Skill_Each)
        {
            m_kObjFree.SetActive(true);
            UITexture[] uiLockSign = m_kObjFree.GetComponentsInChildren<UITexture>();
            foreach (UITexture t in uiLockSign)
            {
                // A choice of zero tints white; any other value, such as 3, tints grey.
                if (nCurChooseID == 0)
                {
                    t.color = kColorOpen;
                }
                else
                {
                    t.color = kColorClose;
                }
            }
        }
        else
        {
            m_kObjFree.SetActive(false);
        }

        gameObject.SetActive(true);
    }
}
