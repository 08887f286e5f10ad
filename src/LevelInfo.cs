/*
 * Editor-creatable asset that holds a single Level for scripts to read.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Level/Level Info")]
public class LevelInfo : ScriptableObject
{
    public Level level;
}
