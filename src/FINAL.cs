/*
 * Plays an ending when the object named PLAYER enters this trigger. It hides one object, fades an
 * image in and zooms the main camera, then shows the end text twelve seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class FINAL : MonoBehaviour
{
    public RawImage GIF;
    public GameObject endtext;
    Camera main;

    public GameObject toHide;

    bool doEnd;

    float trans;

    void Start()
    {
        main = Camera.main;
    }

    private void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.name == "PLAYER")
        {
            doEnd = true;
            toHide.SetActive(false);
            Invoke("EndText", 12f);
        }
    }

    private void EndText()
    {
        endtext.SetActive(true);
    }

    void Update()
    {
        if (doEnd)
        {
            // Alpha rises by 0.015 per second and stops at 0.75, which it reaches after 50
            // seconds.
            trans += Time.deltaTime * 0.015f;
            trans = Mathf.Min(trans, 0.75f);
            var col = GIF.color;
            col.a = trans;
            GIF.color = col;

            if (main.orthographicSize > 2f)
                main.orthographicSize -= Time.deltaTime*1.2f;
        }
    }
}
