// Stand-in for the Mobilecore ad plug-in.
using UnityEngine;

namespace UnityAndroid;

public class MobilecoreAndroid
{
    public MobilecoreAndroid(GameObject owner) { }
    public void ShowOfferwall() => System.Console.WriteLine("Mobilecore offerwall shown");
}
