/*
 * Runs a step-by-step cloth preparation screen in which spraying, ironing, marking and cutting
 * each unlock the next step. The Set methods toggle CanvasGroup alpha and interactable flags on
 * buttons and overlays and rewrite the help text, and coroutines delay some transitions. Update
 * reads the first touch each frame to drag the iron box, marker and scissors. After Main schedules
 * it, Iron polls every half second and calls Set6, Set8 or Set10 once ironing progress passes 1 or
 * the static mark and cut counters pass their thresholds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Level5 : MonoBehaviour
{

    public Transform loader;
    public Transform FLoader;
    /// <summary>
    /// Multiplies the touch delta; a delta of (3, -2) with speed 20 moves the IonBox by (60, -40)
    /// in that frame.
    /// </summary>
    public float speed=20;
    /// <summary>
    /// Ironing progress: it grows by IonSpeed on each qualifying Iron tick, becomes the loader's y
    /// scale, and ends ironing once it exceeds 1.
    /// </summary>
    public float IonLoader=0f;
    public float IonSpeed;
    /// <summary>
    /// Gates both the drag handling in Update and the progress step in Iron; Set5 sets it and Iron
    /// clears it when progress passes 1.
    /// </summary>
    public bool IonOn=false;
    public Transform IonBox;
    public Transform help;
    public Transform ClothColor;
    public Transform sp_btn;
    public Transform ion_btn;
    public Transform mar_btn;
    public Transform sc_btn;
    public Transform wrinkle;
    public Sprite water_splash;
    /// <summary>
    /// Set2 sets this to 1, and WaitTime only runs Set4 while it is still 1, then sets it to 2.
    /// </summary>
    public int Stages;
    public Transform hitObj1;
    /// <summary>
    /// True only on frames where IonOn holds and the first touch is moving; Iron reads whatever
    /// value the latest frame left.
    /// </summary>
    public bool Ioning=false;
    /// <summary>
    /// Static, so shared by every instance; Set7 resets it to 0 and Iron ends marking once it
    /// reaches 8 or more.
    /// </summary>
    public static int mcount=0;
    public static bool StartMark=false;
    public Transform Marker_line;
    public GameObject tutorial;
    public Transform Marked_line;
    public Transform SMarker;
    public Transform Scissr;
    /// <summary>
    /// Static; starts at 1, Set9 resets it to 0, and Iron ends cutting once it reaches 10 or more.
    /// </summary>
    public static int ccount=1;
    public Transform Cut_line;
    public static bool StartCut=false;
    public Sprite cutCloth;
    public Transform Arrow;
    public Animator sp_anim;
    public Animator Cut_line_anim;
    /// <summary>
    /// Chooses the cut animation in Update: 0 plays scissor_anim, 1 plays scissor_anim1, and any
    /// other value plays nothing.
    /// </summary>
    public int number = 0;
    public int sprayNumber = 0;
    public virtual void Start()
    {
        // Tints the cloth with gameStat.colors at index gameStat.shirtColor over 0.4 seconds,
        // ignoring time scale and leaving alpha unchanged.
        ClothColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
        help.GetComponent<Text>().text = "Spray water on cloth before ironing!";
        // The spray button becomes interactable one second later, through WaitTime2 calling Set1.
        StartCoroutine(WaitTime2(1f));
    }
    public virtual void Set1()
    {
        sp_btn.GetComponent<CanvasGroup>().interactable = true;
    }
    public virtual void Set2()
    {
        sp_btn.GetComponent<CanvasGroup>().alpha = 0;
        sp_btn.GetComponent<CanvasGroup>().interactable = false;
        sp_anim.GetComponent<CanvasGroup>().alpha = 1f;
        // If sprayNumber is neither 0 nor 1, no animation plays, but Stages and the timer still
        // run, so Set4 follows after two seconds.
        if (sprayNumber == 0)
        {
            sp_anim.GetComponent<Animator>().Play("spray_anim");
        }
        else if (sprayNumber == 1)
        {
            sp_anim.GetComponent<Animator>().Play("spray_anim1");
        }
        Stages = 1;
        StartCoroutine(WaitTime(2f));
    }
    public virtual void Set4()
    {
        sp_btn.GetComponent<CanvasGroup>().alpha = 1f;
        // The wrinkle sprite becomes the water splash; Iron later fades this same object through
        // its CanvasGroup alpha.
        wrinkle.GetComponent<Image>().sprite = water_splash;
        sp_anim.GetComponent<CanvasGroup>().alpha = 0;
        ion_btn.GetComponent<CanvasGroup>().interactable = true;
        help.GetComponent<Text>().text = "Iron cloth to remove wrinkles";
    }

    public virtual void Set5()
    {
        ion_btn.GetComponent<CanvasGroup>().interactable = false;
        ion_btn.GetComponent<CanvasGroup>().alpha = 0;
        help.GetComponent<Text>().text = "Swipe on the cloth to iron";
        IonBox.GetComponent<CanvasGroup>().alpha = 1f;
        IonOn = true;
        FLoader.GetComponent<CanvasGroup>().alpha = 1f;
    }

    public virtual void Set6()
    {
        IonBox.GetComponent<CanvasGroup>().alpha = 0;
        FLoader.GetComponent<CanvasGroup>().alpha = 0;
        ion_btn.GetComponent<CanvasGroup>().alpha = 1f;
        mar_btn.GetComponent<CanvasGroup>().interactable = true;
        help.GetComponent<Text>().text = "Click marker to mark the cloth";
    }
    public virtual void Set7()
    {
        help.GetComponent<Text>().text = "Swipe on the lines to Mark";
        mar_btn.GetComponent<CanvasGroup>().alpha = 0;
        mar_btn.GetComponent<CanvasGroup>().interactable = false;
        Marker_line.GetComponent<CanvasGroup>().alpha = 1f;
        // Marker tracking starts only after a one second delay, while the counter below is reset
        // at once.
        StartCoroutine(WaitTime3(1f));
        mcount = 0;
    }

    public virtual void Set8()
    {
        SMarker.GetComponent<CanvasGroup>().alpha = 0;
        Marker_line.GetComponent<CanvasGroup>().alpha = 0;
        mar_btn.GetComponent<CanvasGroup>().alpha = 1f;
        sc_btn.GetComponent<CanvasGroup>().interactable = true;
        help.GetComponent<Text>().text = "Click scissor to cut the cloth";
    }
    public virtual void Set9()
    {
        help.GetComponent<Text>().text = "Swipe on the green lines to Cut";
        sc_btn.GetComponent<CanvasGroup>().alpha = 0;
        sc_btn.GetComponent<CanvasGroup>().interactable = false;
        // The cut line is shown and StartCut is set one second later in WaitTime4.
        StartCoroutine(WaitTime4(1f));
        ccount = 0;
    }
    public virtual void Set10()
    {
        ClothColor.GetComponent<Image>().sprite = cutCloth;
        help.GetComponent<Text>().text = "The shirt is now ready for stitching";
        // Moving the scissors to -999 parks them off screen, in addition to hiding them.
        Scissr.transform.position = new Vector3(-999, -999, 0);
        Scissr.GetComponent<CanvasGroup>().alpha = 0f;
        sc_btn.GetComponent<CanvasGroup>().alpha = 1f;
        Marked_line.GetComponent<CanvasGroup>().alpha = 0;
        Cut_line.GetComponent<CanvasGroup>().alpha = 0;
        Arrow.GetComponent<CanvasGroup>().alpha = 1f;
        Arrow.GetComponent<CanvasGroup>().interactable = true;
        Arrow.GetComponent<CanvasGroup>().blocksRaycasts = true;
    }

    public virtual IEnumerator WaitTime(float time)
    {
        yield return new WaitForSeconds(time);
        // Set4 is skipped if Stages changed while waiting, so an overlapping timer cannot run it a
        // second time.
        if (Stages == 1)
        {
            Set4();
            Stages = 2;
        }

    }
    public virtual IEnumerator WaitTime2(float time)
    {
        yield return new WaitForSeconds(time);
        Set1();
    }
    public virtual IEnumerator WaitTime3(float time)
    {
        yield return new WaitForSeconds(time);
        StartMark = true;
    }
    public virtual IEnumerator WaitTime4(float time)
    {
        yield return new WaitForSeconds(time);
        Cut_line.GetComponent<CanvasGroup>().alpha = 1f;

        StartCut = true;
    }
    public virtual void SetCutAnimation(int num)
    {
        number = num;
    }
    public virtual void SetSprayAnimation(int num)
    {
        sprayNumber = num;
    }
    public virtual void Update()
    {
        if (IonOn)
        {
            // Only a moving first touch counts; a touch that has just begun or is held still
            // clears Ioning.
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;

                Ioning = true;

                // Translate works in the box's own local space by default.
                IonBox.transform.Translate((touchDeltaPosition.x * speed), (touchDeltaPosition.y * speed), 0);
            }
            else
            {
                Ioning = false;
            }
        }
        if (StartMark)
        {
            SMarker.GetComponent<CanvasGroup>().alpha = 1f;
            Vector3 vMousePos = Input.mousePosition;
            // Input.mousePosition, which Unity also feeds from touches by default.
            SMarker.transform.position = vMousePos;
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                tutorial.SetActive(false);
            }
            else
            {
                // Without a moving touch, the marker is parked off screen, so it shows only during
                // a swipe.
                SMarker.transform.position = new Vector3(-999, -999, 0);
            }
        }

        if (StartCut)
        {
            Scissr.GetComponent<CanvasGroup>().alpha = 1f;
            Vector3 vMousePos = Input.mousePosition;
            Scissr.transform.position = vMousePos;
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (number == 0)
                {
                    Cut_line_anim.GetComponent<Animator>().Play("scissor_anim");
                }
                else if (number == 1)
                {
                    Cut_line_anim.GetComponent<Animator>().Play("scissor_anim1");
                }
            }
            else
            {
                Scissr.transform.position = new Vector3(-999, -999, 0);
            }
        }
    }
    public virtual void Iron()
    {
        if (Ioning)
        {
            if (IonOn)
            {
                // With IonSpeed 0.25, four ticks give exactly 1, which is not greater than 1, so a
                // fifth tick (1.25) ends ironing; wrinkle alpha falls by the same step.
                IonLoader += IonSpeed;
                wrinkle.GetComponent<CanvasGroup>().alpha = wrinkle.GetComponent<CanvasGroup>().alpha - IonSpeed;
                help.GetComponent<Text>().text = "";

                Vector3 theScale = loader.transform.localScale;
                theScale.y = IonLoader;
                loader.transform.localScale = theScale;
            }
            // Checked only while Ioning is true; after Set6, both flags are cleared so later ticks
            // skip ironing.
            if (IonLoader > 1)
            {
                IonOn = false;
                Set6();
                Ioning = false;
            }
        }
        // Counters are compared with strict greater-than, so marking needs mcount at 8 and cutting
        // needs ccount at 10.
        if (StartMark && mcount > 7)
        {
            StartMark = false;
            Set8();
        }
        if (StartCut && ccount > 9)
        {
            StartCut = false;
            Set10();
        }
    }
    public virtual void Main()
    {
        // The first call to Iron comes two seconds after Main and then repeats every half second;
        // the method is looked up by its name string, so renaming Iron would stop the polling.
        InvokeRepeating("Iron", 2, 0.5f);
    }

}
