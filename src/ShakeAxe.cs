using UnityEngine;

public class ShakeAxe : MonoBehaviour
{
    public string Durum = "Sağ";
    public float hiz = 5f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()//Fixed Update bize Zamanı Sabitliyor bayaa bayaa Yani yavaş yavaş eşitliyor 50 kere dönerken Update düzensiz dönüyor bunu istemiyoruz
    {
        // Any value other than "Sağ" rotates the opposite way.
        if (Durum == "Sağ")
        {
            // Turns hiz degrees per physics step, so 5 degrees at 50 steps gives 250 degrees per
            // second.
            transform.Rotate(0, 0,hiz);//sağa dönmesini sağlıyor 0-0-5 hız 
        }
        else
        {
            transform.Rotate(0, 0, -hiz);
        }
    }
}
