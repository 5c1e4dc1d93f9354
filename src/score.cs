/*
 * Shows a shared destroyed count on a GUI text label, zeroed at Start and redrawn every 0.1
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour {
    /// <summary>
    /// Static, so every instance shares one count.
    /// </summary>
    [System.NonSerialized] public static int destroyed = 0;

    public virtual void Start() { destroyed = 0; Main(); }
    public virtual void update() { guiText.text = "|Destroyed| :: " + destroyed; }
    /// <summary>
    /// InvokeRepeating finds "update" by name, so renaming that method stops the refresh.
    /// </summary>
    public virtual void Main() { InvokeRepeating("update", 0, 0.1f); }
}
