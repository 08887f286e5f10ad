/*
 * Builds one answer word as a row of colored letter boxes under this UI object, with the letters
 * hidden until the word is answered. Start runs GenerateWord. For each character, GenerateWord
 * creates an Image box with a random color and places an uppercase TextChild text inside it. It
 * records each text in charMember and in a WordHint entry. It then sizes the grid container from
 * the cell size and spacing. SetAnswered shows every letter, and getHintAllStatus checks whether
 * every hint entry has been flagged.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Words
{
    public string wordsAnswer;
    public Vector2 cellSize;
    public Vector2 cellSpacing;
    public Vector2 _position;
    public int fontSize;
}

[System.Serializable]
public class GameSetting
{
    public int fontPreviewSize;
}

public class WordDynamicAnswer_Script : MonoBehaviour
{
    public Words wordAttributes;
    /// <summary>
    /// Letter text objects in creation order, kept so SetAnswered can reveal them all.
    /// </summary>
    List<GameObject> charMember = new List<GameObject>();
    public List<WordHint> wordHintCollection = new List<WordHint>();
    public bool isAnswered;

    void Start()
    {
        #region
        GenerateWord();
        isAnswered = false;
        #endregion
    }
    

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// With no entries, for example before Start has run, the loop is skipped and this returns
    /// true.
    /// </summary>
    public bool getHintAllStatus()
    {
        foreach (var item in wordHintCollection)
        {
            if (!item.isShowedByHint)
            {
                return false;
            }
        }
        return true;
    }

    public void SetAnswered()
    {
        foreach (GameObject item in charMember)
        {
            item.SetActive(true);
            // Each TextChild instance needs an Animator with a Text_Show state.
            item.GetComponent<Animator>().Play("Text_Show");
        }
        isAnswered = true;
    }

    public bool getAnswered()
    {
        return isAnswered;
    }

    private void GenerateWord()
    {
        #region
        // An empty word creates no boxes and gives a container of zero width.
        int _wordLength = wordAttributes.wordsAnswer.Length;
        char[] _letters = new char[_wordLength];
        int _cntr = 0;

        foreach (var c in wordAttributes.wordsAnswer)
        {
            _letters[_cntr] = c;
            _cntr++;
        }
        _cntr = 0;
        for (int i = 0; i < _wordLength; i++)
        {
            String childName = _letters[_cntr].ToString();
            GameObject boxChild = new GameObject(childName, typeof(Image));
            boxChild.transform.SetParent(this.transform);
            Image boxImage = boxChild.GetComponent<Image>();
            boxImage.sprite = Resources.Load<Sprite>("Sprites/Words_Box");

            // Instantiate a copy so that every letter gets its own text object rather than sharing
            // the loaded asset.
            GameObject word = Instantiate(Resources.Load<GameObject>("Prefabs/TextChild"));
            word.name = _letters[_cntr].ToString().ToUpper() + " Child";
            word.transform.SetParent(boxChild.transform); 
            TextMeshProUGUI textMeshPro = word.GetComponent<TextMeshProUGUI>();
            textMeshPro.SetText(_letters[_cntr].ToString().ToUpper());
            textMeshPro.fontSize = wordAttributes.fontSize;

            WordHint m_wordHint = new WordHint();
            m_wordHint.wordsObject = word;
            wordHintCollection.Add(m_wordHint);
            
            charMember.Add(word);
            // Letters start hidden; only SetAnswered makes them active again.
            word.SetActive(false);

            boxImage.color = RandColor.getColor();
            Debug.Log(boxImage.color + " Warna");
            _cntr++;
        }
            
        // Example: 4 letters, cellSize (100,100) and spacing (10,10) give a width of
        // 4*100+3*10=430 and a height of 100+3*10=130; Math.Max keeps the spacing term at zero for
        // an empty word.
        Vector2 _containerSize = new Vector2((wordAttributes.cellSize.x * _wordLength) + (wordAttributes.cellSpacing.x * Math.Max(_wordLength - 1, 0)), wordAttributes.cellSize.y + (wordAttributes.cellSpacing.y * Math.Max(_wordLength - 1, 0)));
        ChangeSize(_containerSize);
            
        RectTransform rectTransform = this.GetComponent<RectTransform>();
        rectTransform.localPosition = wordAttributes._position;
        #endregion
    }
    
    /// <summary>
    /// changing width and height size of container grid layout group
    /// </summary>
    private void ChangeSize(Vector2 _containerSize)
    {
        #region
        GridLayoutGroup gridLayoutGroup = this.GetComponent<GridLayoutGroup>();
        // The grid uses the same cell size and spacing as the size calculation, so the children
        // fill the computed container.
        gridLayoutGroup.cellSize = wordAttributes.cellSize;
        gridLayoutGroup.spacing = wordAttributes.cellSpacing;
        RectTransform rectTransform = this.GetComponent<RectTransform>();
        rectTransform.sizeDelta = _containerSize;
        #endregion
    }
}

/// <summary>
/// Pairs one letter object with a flag set by SetShowByHint, which getHintAllStatus reads.
/// </summary>
[System.Serializable]
public class WordHint
{
    public GameObject wordsObject;
    public bool isShowedByHint;
    
    public void SetShowByHint()
    {
        isShowedByHint = true;
    }
}
