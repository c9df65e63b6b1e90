using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shuffled board where tiles can be highlighted but are never swapped; highlighting uses the same
/// InBox index into spOnSelected.
/// </summary>
public class SelectableBoard : MonoBehaviour
{
    public GameObject[] PicObjects;
    private Image[] m_Image;
    public Sprite[] Sprites;
    public int[] InBox;
    public bool[] bSelected;
    public Sprite[] spOnSelected;

    // Start is called before the first frame update
    void Start()
    {
        m_Image = new Image[16];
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
        
    }

    /// <summary>
    /// Toggles a tile's highlight; spOnSelected must line up with Sprites index for index.
    /// </summary>
    public void OnSelect(int no)
    {
        if (bSelected[no] == false)
        {
            m_Image[no].sprite = spOnSelected[InBox[no]];
            bSelected[no] = true;
        }               
        else
        {
            m_Image[no].sprite = Sprites[InBox[no]];
            bSelected[no] = false;
        }
    }

    /// <summary>
    /// Distinct draw into InBox; each pick is removed from the pool by shifting, so no value
    /// repeats while takeOut stays within the range size.
    /// </summary>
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

    /// <summary>
    /// Reshuffles InBox and repaints each slot with its normal sprite, clearing its highlight flag.
    /// </summary>
    public void ReNew()
    {
        genRnd(0, 15, 16);
        for (int i = 0; i < 16; i++)
        {
            m_Image[i].sprite = Sprites[InBox[i]];
            bSelected[i] = false;
        }
    }

    public void GameOver()
    {
        Application.Quit();
    }

}
