/*
 * Builds a word game scene in code under one root object and drives it as the engine would. The
 * constructor registers the assets the scripts load, lays out one tile per letter and one answer
 * per word, wires the two managers and runs a first frame. Drag and Release turn a typed string
 * into pointer calls and frames. Main takes the letters and answers from its arguments, then reads
 * one drag per input line and prints the line and each answer after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part, as the engine would do it: loads the scene in code, runs its frames and feeds the pointer.
/// </summary>
public class Host
{
    public GameObject root = new GameObject("Scene");
    public LineRenderer line;
    public List<Word_Script> tiles = new List<Word_Script>();
    public List<WordDynamicAnswer_Script> answers = new List<WordDynamicAnswer_Script>();

    public Host(string letters, params string[] words)
    {
        // Registered before the first Frame, when the scene's scripts first run; the tests expect
        // answer boxes to carry this same sprite.
        Resources.assets["Sprites/Words_Box"] = new Sprite();
        Resources.assets["Prefabs/TextChild"] = new GameObject("TextChild", typeof(TextMeshProUGUI), typeof(Animator));

        GameObject navigation = Child("Navigation", root, typeof(WordNavigation_Script));
        line = navigation.AddComponent<LineRenderer>();
        foreach (char c in letters)
        {
            GameObject tile = Child("Tile " + c, navigation, typeof(WordEvent_Script));
            // Tiles sit 100 apart along x under an unmoved parent, so the third tile's position is
            // (200, 0), the point the line test expects.
            tile.transform.localPosition = new Vector2(tiles.Count * 100, 0);
            Child("Text", tile, typeof(TextMeshProUGUI));
            tiles.Add(tile.AddComponent<Word_Script>());
        }
        foreach (string word in words)
        {
            var answer = Child(word, root, typeof(GridLayoutGroup)).AddComponent<WordDynamicAnswer_Script>();
            // Each later answer is placed 60 higher: the first at y 200, the second at 260.
            answer.wordAttributes = new Words { wordsAnswer = word, cellSize = new Vector2(50, 50), cellSpacing = new Vector2(10, 10), _position = new Vector2(0, 200 + answers.Count * 60), fontSize = 36 };
            answers.Add(answer);
        }
        var level = new Level { wordsNavigation = letters.Select(c => c.ToString()).ToArray() };
        // levelInfo is set right after AddComponent, and ScriptsManager copies it to its static in
        // Awake, which only runs in the Frame below.
        Child("ScriptsManager", root).AddComponent<ScriptsManager>().levelInfo = new LevelInfo { level = level };
        Child("GameManager", root).AddComponent<GameManager>().answers = answers;
        Frame();
    }

    static GameObject Child(string name, GameObject parent, params Type[] types)
    {
        var child = new GameObject(name, types);
        child.transform.SetParent(parent.transform);
        return child;
    }

    public static string Text(Component tile) => tile.GetComponentInChildren<TextMeshProUGUI>().text;

    public void Frame() => MonoBehaviour.Frame(root);
    public static void Press(Component tile) => tile.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
    public static void Enter(Component tile) => tile.GetComponent<IPointerEnterHandler>().OnPointerEnter(new PointerEventData());

    public void Release()
    {
        // The flag lasts through the first frame only, since Frame clears it at its end; the
        // second frame runs the scene again with it down.
        Input.mouseButtonUp = true;
        Frame();
        Frame();
    }

    /// <summary>
    /// One drag over the tiles showing these letters, then the release; returns the line's points before it.
    /// </summary>
    public List<Vector2> Drag(string letters)
    {
        var entered = new List<Word_Script>();
        foreach (char c in letters)
        {
            var showing = tiles.Where(t => Text(t) == c.ToString()).ToList();
            if (showing.Count == 0)
            {
                Console.WriteLine("no tile shows " + c);
                continue;
            }
            // A repeated letter prefers a tile not entered yet, else reuses one: for "TAT" over
            // tiles C A T the second T takes the one T tile again.
            var tile = showing.Except(entered).FirstOrDefault() ?? showing[0];
            Input.mousePosition = tile.transform.position;
            if (entered.Count == 0)
            {
                Press(tile);
            }
            else
            {
                // Later letters drag from the first tile, then enter the next one, with the
                // pointer already moved to that tile.
                entered[0].GetComponent<IDragHandler>().OnDrag(new PointerEventData());
                Enter(tile);
            }
            entered.Add(tile);
            Frame();
        }
        // Points are read before Release, which empties the line.
        var points = Enumerable.Range(0, line.numPositions).Select(i => (Vector2)line.GetPosition(i)).ToList();
        Release();
        return points;
    }

    void Report()
    {
        foreach (var answer in answers)
        {
            var rect = answer.GetComponent<RectTransform>();
            // Letters whose objects are inactive print as underscores.
            var letters = answer.GetComponentsInChildren<TextMeshProUGUI>().Select(t => t.gameObject.activeSelf ? t.text : "_");
            Console.WriteLine($"{answer.wordAttributes.wordsAnswer}: {answer.GetComponentsInChildren<Image>().Length} boxes, size {rect.sizeDelta}, at {(Vector2)rect.localPosition}, letters {string.Concat(letters)}");
        }
    }

    public static void Main(string[] args)
    {
        var host = new Host(args[0], args.Skip(1).ToArray());
        Console.WriteLine("tiles: " + string.Join(" ", host.tiles.Select(Text)));
        host.Report();
        string drag;
        while ((drag = Console.ReadLine()) != null)
        {
            var points = host.Drag(drag);
            Console.WriteLine($"drag {drag}: line {string.Join(" ", points)}");
            host.Report();
            Console.WriteLine("line points after release: " + host.line.numPositions);
        }
    }
}
