/*
 * Checks the game through Host scenes on the stub engine: how answer boxes are built and sized,
 * the tiles' letters, which pointer events select tiles, the line drawn during a drag, answering
 * by spelling, and full hinting. Each test builds its own Host, while static engine state such as
 * Input stays from one test to the next.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the scenes, which share the engine's statics, never run at once.
public class GameTests
{
    [Fact]
    public void AnswerBoxesHoldTheWordHidden()
    {
        var answer = new Host("CAT", "cat").answers[0];
        // Color32 channels become Color by dividing by 255, so the boxes' Color values are
        // compared with these converted ones.
        var sevenColors = new Color[] { new Color32(244, 122, 122, 255), new Color32(187, 122, 244, 255), new Color32(244, 122, 180, 255), new Color32(122, 128, 244, 255), new Color32(122, 199, 244, 255), new Color32(122, 244, 133, 255), new Color32(244, 200, 122, 255) };
        var boxes = answer.GetComponentsInChildren<Image>();
        Assert.Equal(3, boxes.Length);
        Assert.All(boxes, b => Assert.Same(Resources.assets["Sprites/Words_Box"], b.sprite));
        Assert.All(boxes, b => Assert.Contains(b.color, sevenColors));
        var letters = boxes.Select(b => b.GetComponentInChildren<TextMeshProUGUI>()).ToList();
        Assert.Equal("CAT", string.Concat(letters.Select(t => t.text)));
        // The answer's letters are already written yet hidden.
        Assert.All(letters, t => Assert.False(t.gameObject.activeSelf));
        Assert.All(letters, t => Assert.Equal(36, t.fontSize));
        Assert.Equal(new Vector2(50, 50), answer.GetComponent<GridLayoutGroup>().cellSize);
        Assert.Equal(new Vector2(10, 10), answer.GetComponent<GridLayoutGroup>().spacing);
        // Width 170 matches three 50-wide cells with two 10-wide gaps; the empty answer below gets
        // width 0.
        Assert.Equal(new Vector2(170, 70), answer.GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(new Vector3(0, 200, 0), answer.transform.localPosition);
    }

    [Fact]
    public void EmptyAnswerHasNoBoxesAndZeroWidth()
    {
        var answer = new Host("CAT", "").answers[0];
        Assert.Empty(answer.GetComponentsInChildren<Image>());
        Assert.Equal(new Vector2(0, 50), answer.GetComponent<RectTransform>().sizeDelta);
    }

    [Fact]
    public void TilesShowTheLevelsLettersInOrder()
    {
        Assert.Equal(new[] { "C", "A", "T" }, new Host("CAT").tiles.Select(Host.Text));
    }

    [Fact]
    public void SelectionTakesEachTileOnceAndOnlyAfterAPress()
    {
        var host = new Host("CAT", "CAT", "ACT");
        // An Enter before any Press must not start a line.
        Host.Enter(host.tiles[0]);
        Assert.Equal(0, host.line.numPositions);
        Host.Press(host.tiles[0]);
        Host.Enter(host.tiles[1]);
        // Entering tile 1 twice still spells CAT, so the second Enter adds nothing.
        Host.Enter(host.tiles[1]);
        Host.Enter(host.tiles[2]);
        host.Release();
        Assert.True(host.answers[0].getAnswered());
        // After the release resets selection, the same tiles spell a second answer.
        host.Drag("ACT");
        Assert.True(host.answers[1].getAnswered());
    }

    [Fact]
    public void LineFollowsTheSelectionAndPointerUntilRelease()
    {
        var host = new Host("CAT");
        Input.mousePosition = new Vector2(5, 5);
        Host.Press(host.tiles[0]);
        Host.Enter(host.tiles[2]);
        host.Frame();
        // Tiles 0 and 2 give (0, 0) and (200, 0), and the last point follows the pointer at (5,
        // 5), as screen and world points match in the stub.
        Assert.Equal(new Vector3[] { new Vector2(0, 0), new Vector2(200, 0), new Vector2(5, 5) }, Enumerable.Range(0, 3).Select(host.line.GetPosition));
        Assert.Equal(3, host.line.numPositions);
        host.Release();
        Assert.Equal(0, host.line.numPositions);
    }

    [Fact]
    public void SpellingAnAnswerShowsItAndItStaysShown()
    {
        var host = new Host("CATS", "CAT", "SAT");
        host.Drag("TAC");
        // TAC has the right letters in the wrong order, so nothing is answered or shown.
        Assert.DoesNotContain(host.answers, a => a.getAnswered() || a.GetComponentsInChildren<TextMeshProUGUI>().Any(t => t.gameObject.activeSelf));
        host.Drag("CAT");
        // A second CAT must leave the answered word shown.
        host.Drag("CAT");
        var letters = host.answers[0].GetComponentsInChildren<TextMeshProUGUI>();
        Assert.All(letters, t => Assert.True(t.gameObject.activeSelf));
        Assert.All(letters, t => Assert.Equal("Text_Show", t.GetComponent<Animator>().state));
        Assert.True(host.answers[0].getAnswered());
        Assert.False(host.answers[1].getAnswered());
    }

    [Fact]
    public void AnswerIsFullyHintedOnceEveryLetterIs()
    {
        var host = new Host("CAT", "CAT", "");
        var hints = host.answers[0].wordHintCollection;
        hints[0].SetShowByHint();
        hints[1].SetShowByHint();
        Assert.False(host.answers[0].getHintAllStatus());
        hints[2].SetShowByHint();
        Assert.True(host.answers[0].getHintAllStatus());
        // An empty answer counts as fully hinted with no hints given.
        Assert.True(host.answers[1].getHintAllStatus());
    }
}
