/*
 * Shows one of three sprites on the object's SpriteRenderer as the mouse moves over it:
 * BtnSprites[1] on enter, [2] while pressed, and [0] on release or exit.
 */
using UnityEngine;

public class Mouse : MonoBehaviour
{
    private SpriteRenderer BtnSpriteR;

    public Sprite[] BtnSprites;

    // Start is called before the first frame update
    void Start()
    {
        BtnSpriteR = this.gameObject.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown()
    {
        Debug.Log("OnMouseDown");
        BtnSpriteR.sprite = BtnSprites[2];
    }
    void OnMouseEnter()
    {
        Debug.Log("OnMouseEnter");
        BtnSpriteR.sprite = BtnSprites[1];
    }
    /// <summary>
    /// Release returns to [0], not the hover sprite, even with the pointer still over the object.
    /// </summary>
    void OnMouseUp()
    {
        Debug.Log("OnMouseUp");
        BtnSpriteR.sprite = BtnSprites[0];
    }
    void OnMouseExit()
    {
        Debug.Log("OnMouseExit");
        BtnSpriteR.sprite = BtnSprites[0];
    }
}
