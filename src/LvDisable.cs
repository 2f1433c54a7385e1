using UnityEngine;
using UnityEngine.UI;


public class LvDisable : MonoBehaviour
{
    public Button[] Levels;
    public Text[] GetMoney;
    public Text[] CtGetMoney;
    // Start is called before the first frame update
    void Start()
    {

        // Levels, GetMoney and CtGetMoney are indexed together, so they need the same length or
        // longer.
        for(int i = 0;i < Levels.Length; i++)
        {
            Levels[i].interactable = false;
            GetMoney[i].gameObject.SetActive(false);
            CtGetMoney[i].gameObject.SetActive(false);
        }
        Levels[0].interactable = true;
        // Unlocks the first "level" buttons, all of them once "level" is past the last one.
        for (int i = 0; i < PlayerPrefs.GetInt("level") && i < Levels.Length; i++)
        {
            Levels[i].interactable = true;
            int levelNumber = i + 1;
            GetMoney[i].gameObject.SetActive(true);
            CtGetMoney[i].gameObject.SetActive(true);
            // Level keys are 1-based ("1", "2", ...), while the array indices are 0-based.
            if(PlayerPrefs.GetInt(levelNumber.ToString()) != 0 || PlayerPrefs.GetInt(levelNumber.ToString() + " More") != 0)
            {
                GetMoney[i].text = PlayerPrefs.GetInt(levelNumber.ToString()).ToString();
            }
        }
        
    }


}
