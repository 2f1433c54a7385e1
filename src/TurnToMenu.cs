using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TurnToMenu : MonoBehaviour
{
    public Text LoadingTxt;
    void Start()
    {
        if (SceneManager.GetActiveScene().name == "Chapters")
        {
            LoadingTxt.text = string.Empty;
        }
    }
    private void Update()
    {
        // Keeps the HealtUp offline clock up to date while in menu scenes.
        PlayerPrefs.SetString("geldigimdekiZaman", System.DateTime.Now.ToString()); // burada şuanki ki zamanı sürekli kaydediyorum
    }
    public void ComeBack()
    {
        SceneManager.LoadScene("AnaMenu");
        Time.timeScale = 1;
    }
    public void Chapters()
    {
        SceneManager.LoadScene("Chapters");
        Time.timeScale = 1;
    }
    public void GameExt()
    {
        Application.Quit();
    }
    /// <summary>
    /// Level is a scene name. Nothing loads when no lives are left.
    /// </summary>
    public void getLv(string Level)
    {
        if (PlayerPrefs.GetInt("CanSayaci") <= 0)
        {
            Debug.Log("CAN KALMADI");
        }
        else
        {
            LoadingTxt.text = "LOADING...";
            SceneManager.LoadScene(Level);
            Time.timeScale = 1;
            Debug.Log(PlayerPrefs.GetInt("CanSayaci"));

        }
    }
    public void NextLv()
    {
        // Relies on the levels coming one after another in build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        Time.timeScale = 1;//oyun durdurmak için kullanılıyor bir time alıyor time oyunun hızını ifade ediyor eğer 1den yüksek olursa oyun çok hızlı lanet üretilmiş bişey 1 default süre yani default olduğu için biz time eklemiyoruz zaten sıfır yaparsak direkt durur ordan başlayacak silinmiyor devam imkanı vardır
    }
    public void TryIt()
    {
        if (PlayerPrefs.GetInt("CanSayaci") <= 0)
        {
            Debug.Log("CAN KALMADI");
        }
        else
        {
            // Reloading the current scene requires at least one life, but no life is taken here.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            Time.timeScale = 1;
        }
    }

    public void plyBtn()
    {
        // Loads the scene named after the saved level number; if "level" is 0, that is scene "0".
        SceneManager.LoadScene(PlayerPrefs.GetInt("level").ToString());
        Debug.Log(PlayerPrefs.GetInt("level"));
        Time.timeScale = 1;
    }

}
