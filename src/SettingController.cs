/*
 * Switches a screen between its normal view and a settings/pause panel by toggling buttons and
 * texts. menuVisible shows the back, sound, social and menu buttons, hides btn1 to btn3 and text1,
 * and freezes the game with time scale 0. menuHide reverses both. Start calls menuHide, so the
 * scene opens with the panel hidden and time running.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingController : MonoBehaviour
{
    public Button back1, back2, btn1, btn2, btn3,backbtn,Soundbtn;
    public Text text1,text2;
    public Button facebook, instagram, twitter,MenuDon,tryitMenu;
    // Start is called before the first frame update
    void Start()
    {
        menuHide();
    }

    //Menu Visible
    public void menuVisible()
    {
        // Hides the object holding this script; menuHide shows it again.
        transform.gameObject.SetActive(false);
        back1.gameObject.SetActive(true);
        back2.gameObject.SetActive(true);
        Soundbtn.gameObject.SetActive(true);
        backbtn.gameObject.SetActive(true);
        btn1.gameObject.SetActive(false);
        btn2.gameObject.SetActive(false);
        btn3.gameObject.SetActive(false);
        text1.gameObject.SetActive(false);
        text2.gameObject.SetActive(true);
        facebook.gameObject.SetActive(true);
        instagram.gameObject.SetActive(true); 
        twitter.gameObject.SetActive(true);
        MenuDon.gameObject.SetActive(true);
        tryitMenu.gameObject.SetActive(true);
        
        // Time scale 0 stops physics steps and deltaTime-based motion until menuHide sets it back
        // to 1.
        Time.timeScale = 0;
    }
    //Menu Hide
    public void menuHide()
    {
        transform.gameObject.SetActive(true);
        back1.gameObject.SetActive(false);
        back2.gameObject.SetActive(false);
        Soundbtn.gameObject.SetActive(false);
        backbtn.gameObject.SetActive(false);
        btn1.gameObject.SetActive(true);
        btn2.gameObject.SetActive(true);
        btn3.gameObject.SetActive(true);
        text1.gameObject.SetActive(true);
        text2.gameObject.SetActive(false);
        facebook.gameObject.SetActive(false);
        instagram.gameObject.SetActive(false);
        twitter.gameObject.SetActive(false);
        MenuDon.gameObject.SetActive(false);
        twitter.gameObject.SetActive(false);
        MenuDon.gameObject.SetActive(false);
        tryitMenu.gameObject.SetActive(false);
        Time.timeScale = 1;
    }
}
