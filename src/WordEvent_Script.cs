using UnityEngine;
using UnityEngine.EventSystems;

public class WordEvent_Script : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IDragHandler
{
    /// <summary>
    /// Cek apakah kata member ini telah diletakkan
    /// </summary>
    [SerializeField]
    bool isHasBeenHovered;
    private Word_Script myWordScript;
    
    void Start()
    {
        myWordScript = GetComponent<Word_Script>();
    }

    // Update is called once per frame
    void Update()
    {
        //Merevisi bila global reset
        if (isHasBeenHovered && ScriptsManager.isReset)
        {
            isHasBeenHovered = false;
        }
    }
    /// <summary>
    /// Saat pertama kali di klik
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        // A new press starts a fresh selection, so the reset flag is lowered before storing this
        // tile.
        ScriptsManager.isReset = false;
        GameManager.instance.isSelecting = true;
        StoreMember();
    }
    /// <summary>
    /// saat input satu-satu di berdampingan
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        // Entering a tile only adds it while a selection is in progress; see StoreMember.
        StoreMember();
    }
    /// <summary>
    /// saat di drag
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        Debug.Log("Dragged");
    }

    private void StoreMember()
    {
        // Each tile is added at most once per selection until a global reset clears the flag in
        // Update.
        if (!isHasBeenHovered && GameManager.instance.isSelecting)
        {
            GameManager.instance.AddWordsMember(myWordScript.wordIdentity);
            isHasBeenHovered = true;
            #region

            ControlLineRenderer();

            #endregion
        }
    }
    /// <summary>
    /// input 'transform'
    /// </summary>
    private void ControlLineRenderer()
    {
        // Adds this tile's position as the next fixed point of the selection line.
        WordNavigation_Script.instance.ControlLine(transform);
        Debug.Log(transform.localPosition);
    }
}
