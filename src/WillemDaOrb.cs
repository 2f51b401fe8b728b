/*
 * Shows the Say text of whichever collider enters this trigger in a TextMeshPro label.
 */
using UnityEngine;
using TMPro;

public class WillemDaOrb : MonoBehaviour
{
    public TextMeshProUGUI text;

    private void Start()
    {
        
    }

    private void OnTriggerEnter(Collider c)
    {
        text.text = c.GetComponent<Say>().text; 
    }
}
