// A replacement for NGUI's UILabel, the text widget: it keeps its text and font size and draws
// nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
    public int fontSize;
}
