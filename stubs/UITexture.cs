// Stand-in for NGUI's UITexture, a Unity add-on that no registry serves: a component with a tint.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Color color = Color.white;
}
