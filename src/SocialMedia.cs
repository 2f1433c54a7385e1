/*
 * Opens fixed Facebook, Instagram and Twitter pages through Application.OpenURL, which hands each
 * address to the device; each public method suits a UI button click.
 */
using UnityEngine;

public class SocialMedia : MonoBehaviour
{
    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/samplegamestudio/");
    }
    public void Instagram()
    {
        Application.OpenURL("https://www.instagram.com/samplegamestudio/");
    }
    public void Twitter()
    {
        Application.OpenURL("https://mobile.twitter.com/samplegamestudio");
    }
    public void BiziDerecelendir()
    {
        Application.OpenURL("https://www.facebook.com/samplegamestudio/");
    }

}
