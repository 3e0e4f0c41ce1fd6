using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Text;

public class Typer2 : MonoBehaviour
{
    public Text UIText;
    string words_;
    public GameObject isNext;
    bool iswhite = false;

    void Start()
    {
        Time.timeScale = 1.0f;
        // A caller that set the text and typed it before this Start has already started the typing.
        if (words_ == null) type_();
    }

    /// <summary>
    /// Reveals one character every 0.04 s, so a 50-character string takes about 2 s.
    /// </summary>
    public IEnumerator WriteText(string words)
    {
        Text textbox = gameObject.GetComponent<Text>();
        StringBuilder sb = new StringBuilder();
        foreach (char c in words)
        {
            sb.Append(c);
            textbox.text = sb.ToString();
            yield return new WaitForSeconds(0.04f);
            // If an AudioSource exists, it is stopped once the typed length reaches the full text
            // length.
            if(sb.Length == words_.Length  && gameObject.GetComponent<AudioSource>())
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }
        }
    }


    public void type_()
    {
        // Stops any typing still running, captures the text already on UIText, and WriteText then
        // retypes it from empty.
        StopAllCoroutines();
        words_ = UIText.text;
        StartCoroutine(WriteText(words_));
    }
}
