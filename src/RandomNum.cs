/*
 * Shows four distinct random digits, one on each of four Text components. Start gathers the Text
 * from the four counter objects, calls genRnd to fill CNum with four different values from 0 to 9,
 * then writes each one out as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomNum : MonoBehaviour
{
    public GameObject CounterObject1, CounterObject2, CounterObject3, CounterObject4;
    Text[] ctxt = new Text[4];
    /// <summary>
    /// CNum receives genRnd's draws, so takeOut may not exceed its length of four.
    /// </summary>
    int[] CNum = new int[4];

    public void genRnd(int min,int max,int takeOut)     //亂數產生
    {        
        int range = max - min + 1, rest = range;  //產生範圍(最小數到最大數), 剩餘數字個數
        int[] arr = new int[range];  //亂數取出範圍
        int loop = 0, no = 0;

        for(loop=0;loop<range;loop++)   //最小數到最大數, 放入數列
        {
            arr[loop] = min + loop;            //放入數列
        }
        
        for(loop=0;loop<takeOut;loop++)      //亂數取出次數
        {
            // Drawing only from the first rest entries and then shifting the later ones left means
            // each digit appears at most once.
            int index = Random.Range(0, rest);      //於所剩數列亂數圈選
            Debug.Log(index.ToString() + " " + arr[index].ToString());
            CNum[loop] = arr[index];
            no = index;                             //暫存索引
            for (; no < rest - 1;no++)
            {
                arr[no] = arr[no + 1];
            }
            rest--;                                 //所剩數字(可出現亂數)個數減1
        }
        
    }
    // Start is called before the first frame update
    void Start()
    {
        ctxt[0] = CounterObject1.gameObject.GetComponent<Text>();
        ctxt[1] = CounterObject2.gameObject.GetComponent<Text>();
        ctxt[2] = CounterObject3.gameObject.GetComponent<Text>();
        ctxt[3] = CounterObject4.gameObject.GetComponent<Text>();
       
        genRnd(0, 9, 4);

        int loop = 0;

        for (loop = 0; loop < 4; loop++)
        {
            ctxt[loop].text = CNum[loop].ToString();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
