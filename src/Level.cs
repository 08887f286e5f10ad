/// <summary>
/// A level's data: its letters, one an entry, in tile order.
/// </summary>
[System.Serializable]
public class Level
{
    public string[] wordsNavigation;
}
