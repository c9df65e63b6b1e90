/*
 * Checks each script by driving a Scene the way the console example does: it sends lines through
 * Scene.Send and compares the looks that Scene.Show reports, sometimes against the script's own
 * InBox array. xUnit builds a new ScriptTests for every Fact, so each test starts from a freshly
 * built Scene on which Start has already run. The tests read InBox once and then rely on it being
 * the script's live array, so later swaps show up in it.
 */
using System.Linq;
using Xunit;

/// <summary>
/// One test a script, through the objects that the example builds and the lines that it sends.
/// </summary>
public class ScriptTests
{
    private Scene m_Scene = new Scene();

    private string[] Looks(string name)
    {
        // Show gives "Name: a b c", so dropping the first word leaves one look per part, e.g.
        // "Mouse: hover" gives { "hover" }.
        return m_Scene.Show(name).Split(' ').Skip(1).ToArray();
    }

    // The tiles show InBox's pictures in slot order, none highlighted, and InBox holds each once.
    private void AssertShows(string name, int[] inBox)
    {
        // Sorted, InBox must equal 0 to n-1, so a swap that loses or duplicates a picture fails
        // here.
        Assert.Equal(Enumerable.Range(0, inBox.Length), inBox.OrderBy(i => i));
        // Highlighted tiles show picN*, so this also fails while any tile is still highlighted.
        Assert.Equal(inBox.Select(i => "pic" + i), Looks(name));
    }

    [Fact]
    public void Exchange_HighlightsAndSwapsTwoTiles()
    {
        int[] inBox = m_Scene.Objects["Exchange"].GetComponent<Exchange>().InBox;
        AssertShows("Exchange", inBox);
        int third = inBox[3], seventh = inBox[7];

        m_Scene.Send("Exchange OnSelect 3");
        Assert.Equal("pic" + third + "*", Looks("Exchange")[3]);
        // Selecting the same slot a second time turns its highlight off again.
        m_Scene.Send("Exchange OnSelect 3");
        AssertShows("Exchange", inBox);

        m_Scene.Send("Exchange OnSelect 3");
        // A second, different slot swaps the two pictures and leaves neither highlighted.
        m_Scene.Send("Exchange OnSelect 7");
        Assert.Equal(seventh, inBox[3]);
        Assert.Equal(third, inBox[7]);
        AssertShows("Exchange", inBox);
    }

    [Fact]
    public void PSBtn_OpensInOrderAndSwapsTwoTiles()
    {
        int[] inBox = m_Scene.Objects["PSBtn"].GetComponent<PSBtn>().InBox;
        // PSBtn starts in order, slot i showing pic i.
        AssertShows("PSBtn", new[] { 0, 1, 2, 3, 4, 5, 6, 7 });

        m_Scene.Send("PSBtn OnSelect 0");
        m_Scene.Send("PSBtn OnSelect 6");
        AssertShows("PSBtn", new[] { 6, 1, 2, 3, 4, 5, 0, 7 });
        Assert.Equal(new[] { 6, 1, 2, 3, 4, 5, 0, 7 }, inBox);
    }

    [Fact]
    public void PictureBoard_ShufflesAndQuits()
    {
        int[] inBox = m_Scene.Objects["PictureBoard"].GetComponent<PictureBoard>().InBox;
        AssertShows("PictureBoard", inBox);
        // ReNew may reorder the tiles; only that they stay a permutation and unhighlighted is
        // checked.
        m_Scene.Send("PictureBoard ReNew");
        AssertShows("PictureBoard", inBox);

        m_Scene.Send("PictureBoard GameOver");
        // Quit turns true only through the quitting event that the Scene subscribes to.
        Assert.True(m_Scene.Quit);
    }

    [Fact]
    public void SelectableBoard_HighlightsReshufflesAndQuits()
    {
        int[] inBox = m_Scene.Objects["SelectableBoard"].GetComponent<SelectableBoard>().InBox;
        m_Scene.Send("SelectableBoard OnSelect 5");
        Assert.Equal("pic" + inBox[5] + "*", Looks("SelectableBoard")[5]);
        m_Scene.Send("SelectableBoard OnSelect 5");
        AssertShows("SelectableBoard", inBox);

        m_Scene.Send("SelectableBoard OnSelect 5");
        // ReNew after a selection clears the highlight, and selecting afterwards still works.
        m_Scene.Send("SelectableBoard ReNew");
        AssertShows("SelectableBoard", inBox);
        m_Scene.Send("SelectableBoard OnSelect 5");
        Assert.Equal("pic" + inBox[5] + "*", Looks("SelectableBoard")[5]);

        m_Scene.Send("SelectableBoard GameOver");
        Assert.True(m_Scene.Quit);
    }

    [Fact]
    public void RandomNum_ShowsFourDifferentDigits()
    {
        string[] texts = Looks("RandomNum");
        Assert.Equal(4, texts.Length);
        // Four different single digits, one per counter.
        Assert.Equal(4, texts.Distinct().Count());
        Assert.All(texts, text => Assert.Matches("^[0-9]$", text));
    }

    [Fact]
    public void Mouse_ShowsHoverPressedAndNormal()
    {
        Assert.Equal("Mouse: hover", m_Scene.Send("Mouse OnMouseEnter"));
        Assert.Equal("Mouse: pressed", m_Scene.Send("Mouse OnMouseDown"));
        Assert.Equal("Mouse: normal", m_Scene.Send("Mouse OnMouseUp"));
        m_Scene.Send("Mouse OnMouseEnter");
        Assert.Equal("Mouse: normal", m_Scene.Send("Mouse OnMouseExit"));
    }

    [Fact]
    public void Guide_ShowsHoverWhenEnteredOrDragged()
    {
        Assert.Equal("Guide: normal", m_Scene.Show("Guide"));
        Assert.Equal("Guide: hover", m_Scene.Send("Guide OnMouseEnter"));
        Assert.Equal("Guide: normal", m_Scene.Send("Guide OnMouseExit"));
        // Scene.Send routes OnDrag through IDragHandler rather than SendMessage.
        Assert.Equal("Guide: hover", m_Scene.Send("Guide OnDrag"));
    }

    [Fact]
    public void Event_QuitGameQuits()
    {
        Assert.False(m_Scene.Quit);
        m_Scene.Send("Event QuitGame");
        Assert.True(m_Scene.Quit);
    }
}
