using UnityEngine;

/// <summary>
/// 觉醒被动天赋提示
/// </summary>
public class UICardJueXingTalentPassiveTip : MonoBehaviour
{
}
