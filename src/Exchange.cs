/*
 * Shows sixteen sprites on sixteen UI images in a random order, and swaps the pictures of two
 * tiles once the player has marked both. InBox maps each slot to its sprite index and is shared by
 * genRnd, OnSelect and Update, while bSelected and SelectNum hold the marks. OnSelect reads
 * m_Image, so it must not run before Start has filled it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Exchange : MonoBehaviour
{
    private Image[] m_Image;
    public int FirstIndex, SecondIndex, target1, target2, SelectNum=0;

    public bool[] bSelected;
    public GameObject[] PicObjects;
    public Sprite[] Sprites, spOnSelected;

    public int[] InBox;
 
    // Start is called before the first frame update
    void Start()
    {
        m_Image = new Image[16];
        // Fills InBox[0..15] with a random order of 0 to 15 before the images read it.
        genRnd(0, 15, 16);
        for (int i = 0; i < 16; i++)
        {
            m_Image[i] = PicObjects[i].gameObject.GetComponent<Image>();
            m_Image[i].sprite = Sprites[InBox[i]];
        }        
    }

    // Update is called once per frame
    void Update()
    {
        // The first loop takes the lowest marked slot and the second takes the next one up;
        // clearing each flag before the break is what lets the second loop skip the first.
        // Example: with slots 3 and 9 marked, InBox[3]=5 and InBox[9]=12, slot 3 ends up showing
        // Sprites[12] and slot 9 Sprites[5], both unhighlighted.
        if(SelectNum >= 2)
        {
            for (int i = 0; i < 16; i++)
            {
                if (bSelected[i])
                {
                    FirstIndex = i;
                    target1 = InBox[i];
                    bSelected[i] = false;
                    break;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                if (bSelected[i])
                {
                    SecondIndex = i;
                    target2 = InBox[i];
                    bSelected[i] = false;
                    break;
                }
            }

            m_Image[FirstIndex].sprite = Sprites[target2];
            m_Image[SecondIndex].sprite = Sprites[target1];
            InBox[FirstIndex] = target2;
            InBox[SecondIndex] = target1;
            SelectNum = 0;
        }
    }

    public void OnSelect(int no)
    {
        if (bSelected[no] == false)
        {
            m_Image[no].sprite = spOnSelected[InBox[no]];
            bSelected[no] = true;
            SelectNum++;
        }
        else
        {
            m_Image[no].sprite = Sprites[InBox[no]];
            bSelected[no] = false;
            SelectNum--;
        }
    }

  
    public void genRnd(int min, int max, int takeOut)     //亂數產生
    {
        int range = max - min + 1, rest = range;  //產生範圍(最小數到最大數), 剩餘數字個數
        int[] arr = new int[range];  //亂數取出範圍
        int loop = 0, no = 0;

        for (loop = 0; loop < range; loop++)   //最小數到最大數, 放入數列
        {
            arr[loop] = min + loop;            //放入數列
        }

        for (loop = 0; loop < takeOut; loop++)      //亂數取出次數
        {
            // Random.Range with ints excludes its upper bound, so index runs from 0 to rest-1, and
            // shifting the tail left afterwards removes the drawn value so no number repeats.
            int index = Random.Range(0, rest);      //於所剩數列亂數圈選
            Debug.Log(index.ToString() + " " + arr[index].ToString());
            InBox[loop] = arr[index];
            no = index;                             //暫存索引
            for (; no < rest - 1; no++)
            {
                arr[no] = arr[no + 1];
            }
            rest--;                                 //所剩數字(可出現亂數)個數減1
        }
    }
}
