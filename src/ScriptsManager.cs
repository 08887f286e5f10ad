using UnityEngine;

public class ScriptsManager : MonoBehaviour
{
    public static LevelInfo info;
    // Raised on release so every tile can be selected again; lowered by the next press.
    public static bool isReset;
    public LevelInfo levelInfo;

    void Awake()
    {
        info = levelInfo;
    }
}
