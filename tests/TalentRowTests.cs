/*
 * Checks how UICardJueXingTalentPassiveItem.SetData shows one talent row of a card. BuildRow
 * builds a hidden row by hand: a free-choice marker with two textures, and three icons whose marks
 * all start active. The tests then check which of these SetData turns on, turns off or tints. A
 * card is registered under GUID 7 in the SYSCardSystem singleton, and that registration stays in
 * place after the test ends.
 */
using UnityEngine;
using Xunit;

public class TalentRowTests
{
    /// <summary>
    /// The row as its prefab holds it, hidden: the free-choice marker with two textures below it,
    /// and three icons, each with its mark.
    /// </summary>
    static UICardJueXingTalentPassiveItem BuildRow()
    {
        GameObject kRow = new GameObject();
        UICardJueXingTalentPassiveItem kItem = kRow.AddComponent<UICardJueXingTalentPassiveItem>();
        kItem.m_kObjFree = new GameObject();
        kItem.m_kObjFree.transform.SetParent(kRow.transform);
        for (int i = 0; i < 2; ++i)
        {
            GameObject kTexture = new GameObject();
            kTexture.AddComponent<UITexture>();
            kTexture.transform.SetParent(kItem.m_kObjFree.transform);
        }
        for (int i = 0; i < 3; ++i)
        {
            UICardJueXingTalentPassiveIcon kIcon = new GameObject().AddComponent<UICardJueXingTalentPassiveIcon>();
            kIcon.gameObject.transform.SetParent(kRow.transform);
            kIcon.m_kObjChoose = new GameObject();
            kIcon.m_kObjChoose.transform.SetParent(kIcon.gameObject.transform);
            kItem.m_kListIcon.Add(kIcon);
        }
        // The row starts hidden and every mark starts on, so the tests can see what SetData
        // activates and what it clears.
        kRow.SetActive(false);
        return kItem;
    }

    static bool[] Marked(UICardJueXingTalentPassiveItem kItem)
    {
        return kItem.m_kListIcon.ConvertAll(kIcon => kIcon.m_kObjChoose.activeSelf).ToArray();
    }

    [Fact]
    public void SetDataShowsTheRowOfTheCard()
    {
        Card kCard = new Card();
        // The card's choice list holds two entries, one fewer than the three rows checked below.
        kCard.m_kListTalentChoose.AddRange(new[] { 0, 2 });
        SYSCardSystem.Instance().m_kCards[7] = kCard;

        UICardJueXingTalentPassiveItem kItem = BuildRow();
        // Row 0 expects the row shown, the free marker shown with white textures, and no icon
        // marked.
        kItem.SetData(0, 7);
        Assert.True(kItem.gameObject.activeSelf);
        Assert.True(kItem.m_kObjFree.activeSelf);
        Assert.All(kItem.m_kObjFree.GetComponentsInChildren<UITexture>(), t => Assert.Equal(Color.white, t.color));
        Assert.Equal(new[] { false, false, false }, Marked(kItem));

        kItem = BuildRow();
        // Row 1 expects both free textures dimmed to grey 0.6 and only the middle icon marked.
        kItem.SetData(1, 7);
        UITexture[] kTextures = kItem.m_kObjFree.GetComponentsInChildren<UITexture>();
        Assert.Equal(2, kTextures.Length);
        Assert.All(kTextures, t => Assert.Equal(new Color(0.6f, 0.6f, 0.6f), t.color));
        Assert.Equal(new[] { false, true, false }, Marked(kItem));

        kItem = BuildRow();
        // Row 2 expects the row shown but the free marker hidden.
        kItem.SetData(2, 7);
        Assert.True(kItem.gameObject.activeSelf);
        Assert.False(kItem.m_kObjFree.activeSelf);
    }

    [Fact]
    public void SetDataForNoCardChangesNothing()
    {
        UICardJueXingTalentPassiveItem kItem = BuildRow();
        // With INVALID_GUID, SetData must leave everything as BuildRow set it: the row hidden, the
        // textures white and all marks on.
        kItem.SetData(0, SYSCardSystem.INVALID_GUID);
        Assert.False(kItem.gameObject.activeSelf);
        Assert.True(kItem.m_kObjFree.activeSelf);
        Assert.All(kItem.m_kObjFree.GetComponentsInChildren<UITexture>(), t => Assert.Equal(Color.white, t.color));
        Assert.Equal(new[] { true, true, true }, Marked(kItem));
    }
}
