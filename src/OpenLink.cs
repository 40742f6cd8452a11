/*
 * Exposes a public method that passes a URL to Application.OpenURL, which opens it with the
 * platform's default handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenLink : MonoBehaviour
{
    public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }
}
