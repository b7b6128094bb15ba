using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;
using System;
using AOT;

public class ReklamInterstitial : MonoBehaviour
{
    InterstitialAd reklamObjesi;

    void Start()
    {
        //Reklam kütüphanesini başlatır
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
        // Called here with null arguments. The signature matches OnAdClosed, so the same method
        // also loads a replacement after each close.
        YeniReklamAl(null, null);

        //Reklamı Gösteriyoruz
        StartCoroutine(ReklamiGoster());

        Debug.Log("dREKLAMdii");
    }

    IEnumerator ReklamiGoster()
    {
        // Checks once per frame with no time limit. If loading never succeeds, this keeps running
        // until the object is destroyed.
        while(!reklamObjesi.IsLoaded())
        {
            yield return null;
        }

        // Shows only the first loaded ad. Ads reloaded after a close are not shown by this
        // coroutine.
        reklamObjesi.Show();
    }

    /// <summary>
    /// Destroys any previous ad before creating its replacement.
    /// </summary>
    public void YeniReklamAl(object sender, EventArgs args)
    {
        //varsa eski reklamı bellekten çıkaralım
        if (reklamObjesi != null)
            reklamObjesi.Destroy();

        reklamObjesi = new InterstitialAd(
            "ca-app-pub-0000000000000000/0000000000");//Reklamın reklam kimlik numarası

        //Reklam kapandığı anda yerine yeni bir reklam almak için bir olaya abone oluyoruz
        reklamObjesi.OnAdClosed += YeniReklamAl;

        //Reklam nesnesi istek oluşturuyoruz
        AdRequest yeniReklamIstegi = new AdRequest.Builder().Build();

        //Reklamı yüklüyoruz
        reklamObjesi.LoadAd(yeniReklamIstegi);
    }
}
