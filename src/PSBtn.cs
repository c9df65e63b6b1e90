/*
 * Keeps eight UI images in a fixed starting order, with each slot showing the sprite of its own
 * index, and swaps the pictures of two slots once both are marked. InBox tracks which sprite each
 * slot now holds. OnSelect toggles a mark and its highlighted sprite, and Update performs the swap
 * and resets SelectNum.
 */
using UnityEngine;
using UnityEngine.UI;

public class PSBtn : MonoBehaviour
{
    private Image[] m_Image;
    public int[] InBox;
    public bool[] bSelected;
    public GameObject[] PicObjects;
    public Sprite[] Sprites, spOnSelected;
    private int no1, no2, target1, target2;
    public int SelectNum = 0;

    // Start is called before the first frame update
    void Start()
    {
        m_Image = new Image[8];        
        for (int i = 0; i < 8; i++)
        {
            m_Image[i] = PicObjects[i].gameObject.GetComponent<Image>();
            m_Image[i].sprite = Sprites[i];
            // Starting InBox as the identity keeps it in step with the sprites set just above.
            InBox[i] = i;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(SelectNum >= 2)
        {
            for (int i = 0; i < 8; i++)
            {
                if (bSelected[i])
                {
                    no1 = i;
                    target1 = InBox[i];
                    bSelected[i] = false;
                    break;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                if (bSelected[i])
                {
                    no2 = i;
                    target2 = InBox[i];
                    bSelected[i] = false;
                    break;
                }
            }

            m_Image[no1].sprite = Sprites[target2];
            m_Image[no2].sprite = Sprites[target1];
            InBox[no1] = target2;
            InBox[no2] = target1;
            SelectNum = 0;
        }

    }

    /// <summary>
    /// Clicking a marked slot unmarks it, so SelectNum counts the current marks rather than clicks.
    /// </summary>
    public void OnSelect(int no)
    {
        if (bSelected[no] == false)
        {
            bSelected[no] = true;
            m_Image[no].sprite = spOnSelected[InBox[no]];
            SelectNum++;
        }
        else
        {
            bSelected[no] = false;
            m_Image[no].sprite = Sprites[InBox[no]];
            SelectNum--;
        }
    }

}
