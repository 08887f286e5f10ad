/*
 * Gathers the letters of the current drag through AddWordsMember, and in the Update of a frame
 * where the button comes up during a selection marks each unanswered matching answer, then clears
 * the word and raises ScriptsManager.isReset.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public bool isSelecting;
    public List<WordDynamicAnswer_Script> answers = new List<WordDynamicAnswer_Script>();
    string spelledWord = "";

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        // On release the spelled word is checked, then every tile can be selected again.
        if (isSelecting && Input.GetMouseButtonUp(0))
        {
            foreach (var item in answers)
            {
                // Case is ignored, so "cat" matches an answer "CAT".
                if (item.wordAttributes.wordsAnswer.ToUpper() == spelledWord.ToUpper() && !item.getAnswered())
                {
                    item.SetAnswered();
                }
            }
            spelledWord = "";
            isSelecting = false;
            ScriptsManager.isReset = true;
        }
    }

    public void AddWordsMember(string word)
    {
        spelledWord += word;
    }
}
