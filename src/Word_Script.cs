using TMPro;
using UnityEngine;

public class Word_Script : MonoBehaviour
{
    public string wordIdentity;

    /// <summary>
    /// Shows this tile's letter on its child text.
    /// </summary>
    public void ChangeChild()
    {
        GetComponentInChildren<TextMeshProUGUI>().SetText(wordIdentity);
    }
}
