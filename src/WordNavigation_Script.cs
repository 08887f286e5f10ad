/*
 * Draws the selection line through chosen letter tiles and on to the pointer. OnEnable publishes
 * this object as the shared instance and assigns the level's wordsNavigation entries, in order, to
 * the Word_Script children. ControlLine adds points, Update drags the last vertex to the mouse,
 * and releasing the left button empties the line.
 */
using System.Collections.Generic;
using UnityEngine;

public class WordNavigation_Script : MonoBehaviour
{
    public static WordNavigation_Script instance;
    
    private LineRenderer myLine;
    private List<Word_Script> _child = new List<Word_Script>();
    private Vector2 mousePos;
    private List<Vector2> linePos = new List<Vector2>();
    
    private void OnEnable()
    {
        instance = this;
        myLine = GetComponent<LineRenderer>();
        foreach (var item in GetComponentsInChildren<Word_Script>())
        {
            _child.Add(item);
        }

        int cntr = 0;
        // There must be at least as many Word_Script children as entries, or the indexing runs out
        // of range.
        foreach (var item in ScriptsManager.info.level.wordsNavigation)
        {
            _child[cntr].wordIdentity = item;
            _child[cntr].ChangeChild();
            cntr++;
        }
    }
    
    void Update()
    {
        #region

        if (GameManager.instance.isSelecting)
        {
            
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Index linePos.Count is the spare trailing vertex that ControlLine reserves.
            myLine.SetPosition(linePos.Count, mousePos);
        }

        if (Input.GetMouseButtonUp(0))
        {
            linePos.Clear();
            myLine.numPositions = linePos.Count;
        }

        #endregion
    }

    #region
    public void ControlLine(Transform pos)
    {
        linePos.Add(pos.position);
        int cntr = 0;
        // The extra vertex follows the pointer; for example, two selected tiles give three
        // positions.
        myLine.numPositions = linePos.Count + 1;
        foreach (var item in linePos)
        {
            myLine.SetPosition(cntr, item);
            cntr++;
        }
    }
    #endregion
}
