/*
 * Switches the sprite of the UI image on the same object between two states: BtnSprites[1] on
 * mouse enter or drag, and BtnSprites[0] at start and on press, release or exit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Guide : MonoBehaviour, IDragHandler
{  
    public Sprite[] BtnSprites;
    private Image m_Image;

    // Start is called before the first frame update
    void Start()
    {
        m_Image = GetComponent<Image>();

        m_Image.sprite = BtnSprites[0];

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown()
    {
        Debug.Log("OnMouseDown");
        m_Image.sprite = BtnSprites[0];
    }
    void OnMouseEnter()
    {
        Debug.Log("OnMouseEnter");
        m_Image.sprite = BtnSprites[1];
    }
    void OnMouseUp()
    {
        Debug.Log("OnMouseUp");
        m_Image.sprite = BtnSprites[0];
    }
    void OnMouseExit()
    {
        Debug.Log("OnMouseExit");
        m_Image.sprite = BtnSprites[0];
    }

    /// <summary>
    /// The event system calls this for each pointer movement while dragging, so the image stays on
    /// BtnSprites[1] during a drag.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        m_Image.sprite = BtnSprites[1];
    }

}
