/*
 * Runs a step-by-step tutorial in which each on-screen prompt is hidden as the next is shown:
 * touch arrow, joystick, fist attack, web attack, flying, then web flying. Start puts an intro on
 * the objective canvas and hides every prompt. The public methods, and the two public flags polled
 * in Update, each advance one step after a short delay. Ending brings the canvas back with closing
 * text, and Toturial_Click then loads the Prison scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityEngine.SceneManagement;
public class Toturial_Manager : MonoBehaviour
{
    public GameObject TouchScreen_arrow, Joystick_, Attack_Fist_, Attack_Web_,Run_,Fly_,Fly_Web_;
    public GameObject Level_Objctive_canves;
    public  bool touch_Bool = false, Joystick__Bool=false;
    // Start is called before the first frame update
    void Start()
    {
        Level_Objctive_canves.SetActive(true);
        // The text must be set before type_ runs, because Typer2 retypes whatever its Text already
        // holds.
        Level_Objctive_canves.transform.GetChild(1).GetComponent<Text>().text = "->Its Time For Tutorial!!! \n->Let's Learn How To Play!!!";
        Level_Objctive_canves.transform.GetChild(1).GetComponent<Typer2>().type_();
        // Shows child 3 and hides child 2; the ending coroutine swaps them the other way.
        Level_Objctive_canves.transform.GetChild(3).gameObject.SetActive(true); Level_Objctive_canves.transform.GetChild(2).gameObject.SetActive(false);
        Joystick_.SetActive(false);
        Attack_Fist_.SetActive(false);
        Attack_Web_.SetActive(false);
        Run_.SetActive(false);
        Fly_.SetActive(false);
        Fly_Web_.SetActive(false);
        TouchScreen_arrow.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Both flags are set from outside this class, and each coroutine clears its flag only
        // after its one-second wait, so a coroutine is started on every frame until then.
        if (touch_Bool)
        {
            StartCoroutine(Delay_Touch());
        }
        if (Joystick__Bool)
        {
            StartCoroutine(Delay_Joystick());
        }
    }
    IEnumerator Delay_Touch()
    {
        yield return new WaitForSeconds(1.0f);
        TouchScreen_arrow.SetActive(false);
        Joystick_.SetActive(true);
        touch_Bool = false;
    }
    IEnumerator Delay_Joystick()
    {
        yield return new WaitForSeconds(1.0f);
        // Only the joystick's child 2 is hidden; the joystick itself stays active.
        Joystick_.transform.GetChild(2).gameObject.SetActive(false);
        Attack_Fist_.SetActive(true);
        Joystick__Bool = false;
    }
    public void Attcack_Fist()
    {
        StartCoroutine(Delay_FistAttack());
    }
    IEnumerator Delay_FistAttack()
    {
        yield return new WaitForSeconds(2f);
        Attack_Fist_.SetActive(false);
        Attack_Web_.SetActive(true);
    }
    public void Attack_Web()
    {
        StartCoroutine(Delay_Fly_Move());
    }
    IEnumerator Delay_Fly_Move()
    {
        yield return new WaitForSeconds(2f);
        Attack_Web_.SetActive(false);
        Fly_.SetActive(true);
    }
    public void Fly_Move_Web()
    {
        StartCoroutine(Delay_Fly_Move_Web());
    }
    IEnumerator Delay_Fly_Move_Web()
    {
        yield return new WaitForSeconds(2f);
        Fly_.SetActive(false);
        Fly_Web_.SetActive(true);
    }
    public void End_Totorial()
    {
        StartCoroutine(Delay_End_Totrial());
    }
    IEnumerator Delay_End_Totrial()
    {
        yield return new WaitForSeconds(4.0f);
        Level_Objctive_canves.SetActive(true);
        Fly_Web_.SetActive(false);
        Level_Objctive_canves.transform.GetChild(1).GetComponent<Text>().text = "->Tutorial Is Complete!!! \n->Its time To Play The Game!!! ";
        Level_Objctive_canves.transform.GetChild(1).GetComponent<Typer2>().type_();
        Level_Objctive_canves.transform.GetChild(2).gameObject.SetActive(true); Level_Objctive_canves.transform.GetChild(3).gameObject.SetActive(false);
    }
    public void Toturial_Click()
    {
        SceneManager.LoadScene("Prison");
    }

    public void Toturial_Click_Start()
    {
        // Closing the intro canvas starts the chain with the touch arrow.
        Level_Objctive_canves.SetActive(false);
        TouchScreen_arrow.SetActive(true);
    }
}
