/*
 * Holds a block of text, edited in the inspector as a 15-to-20-line box.
 */
using UnityEngine;

public class Say : MonoBehaviour
{
    [TextArea(15, 20)]
    public string text;
}
