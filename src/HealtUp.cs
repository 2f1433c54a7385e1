using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// Counts lives back up to 5, one every 600 seconds of countdown, and carries the countdown across
/// app restarts through PlayerPrefs keys "Saniye", "CanSayaci" and "geldigimdekiZaman".
/// </summary>
public class HealtUp : MonoBehaviour
{
    private float saniyeGecen;
    private System.TimeSpan ZmnAraligi;
    [SerializeField] private Text Sayac;
    [SerializeField] private Text CanTxt;
    [SerializeField] private float mainSecond;
    private float timer;
    private bool doOnce, CanCount = true;
    private void Start()
    {
       
        timer = PlayerPrefs.GetFloat("Saniye");  //burada saniyemi çekiyorum
        // First launch only: the life count is seeded from the text already in CanTxt, so that
        // text must parse as an integer.
        if(PlayerPrefs.GetInt("OnceAgain") == 0) {
            PlayerPrefs.SetInt("CanSayaci", System.Convert.ToInt32(CanTxt.text));
            PlayerPrefs.SetInt("OnceAgain", 1);   //en ilk oyunu açtıgında çalışcak bu
        }
            if (PlayerPrefs.GetInt("CanSayaci") >= 5)  //bu if conditionda da oyun kapandığında can 5 ise saniyeyi silmemizi sağlıyor   
            {
                Sayac.text = string.Empty;
            }
            else
            {
                // The stored time is written with DateTime.ToString and read with DateTime.Parse,
                // so both use the device's current culture; Parse throws if the key is still
                // empty.
                ZmnAraligi = System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("geldigimdekiZaman")); //burada da uygulandalmadaki şuanki zamanla oyun kapandığındaki zaman arasında ki zaman dilimini buluyorum
                print("STRING  : " + PlayerPrefs.GetString("geldigimdekiZaman"));
                print("DATETIME: " + System.DateTime.Parse(PlayerPrefs.GetString("geldigimdekiZaman")));
                print(System.DateTime.Now);
                print(ZmnAraligi); 
                // Adds the parts of the interval into whole seconds; fractions of a second are
                // dropped. For example, 1 hour 2 minutes 5 seconds gives 3725.
                saniyeGecen += ZmnAraligi.Seconds + ZmnAraligi.Minutes*60 + ZmnAraligi.Hours*60*60 + ZmnAraligi.Days*24*60*60;  //burada çıkan sonucu saniyeye ve zaman dilimine çeviriyorum
                if (PlayerPrefs.GetFloat("Saniye") < saniyeGecen) //burada saniye değişkeni eğerki geçen zamandan küçükse yazacaklarımı can topunda sayacak yani bir can sayı buluyorum
                {
                    // Adds lives for the time already spent on the current countdown plus the time
                    // away. For example, with timer 100 and 1000 seconds away, (1000+500)/600 =
                    // 2.5, of which only the 2 whole lives are added.
                    PlayerPrefs.SetInt("CanSayaci", PlayerPrefs.GetInt("CanSayaci")+(int)((saniyeGecen+(600-timer))/600));
                    // The remainder becomes the new countdown. In the same example, 1500 % 600 =
                    // 300, so timer = 300.
                    timer = 600 - ((saniyeGecen+(600-timer))%600);
                // Offline refill never goes above 5 lives.
                if (PlayerPrefs.GetInt("CanSayaci") > 5)
                    {
                        PlayerPrefs.SetInt("CanSayaci", 5);
                    }
                }
                else //eğer saniye geçen zamandan büyük ise yani yeterli zaman geçmediyse o zaman sadece geçen zamanı timerden çıkarıyorum yani geçen zamanı kaydetmiş oluyorum
                {
                    timer -= saniyeGecen;
                }
           
              Sayac.text = timer.ToString();
          
            }
            CanTxt.text = PlayerPrefs.GetInt("CanSayaci").ToString();
    }
    private void Update()
    {
        // Written every frame so that Start can work out how long the game was closed.
        PlayerPrefs.SetString("geldigimdekiZaman", System.DateTime.Now.ToString()); // burada şuanki ki zamanı sürekli kaydediyorum
        if (System.Convert.ToInt32(CanTxt.text) < 5) {
            // Counts down only while fewer than 5 lives are shown in CanTxt.
            if (timer >= 0 && CanCount) {
                timer -= Time.deltaTime;
                Sayac.text = timer.ToString("N2");
            }
            else if (timer <= 0 && !doOnce) {
                CanCount = true;
                doOnce = false;
                Sayac.text = "600";
                timer = 600;
                PlayerPrefs.SetInt("CanSayaci", PlayerPrefs.GetInt("CanSayaci") + 1);
                CanTxt.text = PlayerPrefs.GetInt("CanSayaci").ToString();
            }
            // Saved every frame so that the countdown resumes after a restart.
            PlayerPrefs.SetFloat("Saniye", timer);//geçen zaman her değişikliğinde sürekli uygulamadan çıkıldığı zaman için tutuyorum
        }
        else
        {
            Sayac.text = string.Empty;
        }
    }
}
