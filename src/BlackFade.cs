/*
 * Keeps a sprite across scenes, shows it while a level loads, and once Fade is called eases its
 * alpha toward zero before hiding it.
 */
using UnityEngine;

public class BlackFade : MonoBehaviour
{

    public SpriteRenderer spiteBg;
    float alphaTarget;
    float Alpha;
    bool fade;
    float Delay = 5f;

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void OnEnable()
    {
      
    }
    // Update is called once per frame
    void Update()
    {
        if (Application.isLoadingLevel)
        { spiteBg.gameObject.SetActive(true);}
        if (fade)
        {
            Alpha = spiteBg.color.a;
            // With Delay 5 and a 0.02 s frame the lerp factor is 0.1, so an alpha of 1 becomes
            // 0.9.
            Alpha = Mathf.Lerp(Alpha, alphaTarget, Delay * Time.deltaTime);
 
            spiteBg.color = new Color(1f, 1f, 1f, Alpha);
        }

        // Once alpha is within 0.5 of zero, the sprite is reset to opaque and hidden, ready for
        // the next load.
        if (Mathf.Abs( 0f - Alpha )< 0.5f)
        {
            spiteBg.color = new Color(1f, 1f, 1f, 1f);
            Alpha = 1f;
            alphaTarget = 1f;
            fade = false;

            spiteBg.gameObject.SetActive(false);
        }
       
    }

    public void Fade()
    {
        fade = true;
        alphaTarget = 0f;
    }

}
