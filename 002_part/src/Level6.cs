/*
 * Runs the sewing screen, where the player picks a bobbin, sews the shirt, and then sees the final
 * panel. Start tints the cloth from gameStat and shows hidePanel. selectBobin stores the chosen
 * index, reveals the bobbin and shirt through Set2, and tints the thread through SetLineColor.
 * sewShirt starts the machine animation and sound, and WaitTime calls SetFinal after 3.667 seconds
 * to stop them, hide the shirt and line, and enable ArrowLast.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Level6 : MonoBehaviour
{

    /// <summary>
    /// Index into Bobins for the bobbin sprite shown by Set2.
    /// </summary>
    public int bobinColor = 0;
    public Sprite[] Bobins;

    public Transform hidePanel;
    public Transform Arrow1;
    public Transform Arrow2;
    public Transform Arrow3;
    public Transform Arrow4;

    public Transform HitObj1;
    public Transform HitObj2;
    public Transform HitObj3;

    public Transform bobin;

    public Animator Shirt;
    public CanvasGroup Line;
    public Animator Machine;

    public Transform finalPanel;

    public Transform ClothColor;
    public Transform LineColor;
    public Transform ClothColor2;
    public Transform LineColor2;

    /// <summary>
    /// Selects the thread tint in SetLineColor; selectBobin sets it to the same index as
    /// bobinColor.
    /// </summary>
    public int LColor;

    public bool LevelEnd = false;

    public Transform help;
    public Transform ArrowLast;
    public virtual void Start()
    {
        hidePanel.GetComponent<CanvasGroup>().alpha = 1f;
        Shirt.GetComponent<CanvasGroup>().alpha = 0;
        SetColor();
    }

    /// <summary>
    /// Set2 indexes Bobins with tno, so tno must lie within that array; values 0 to 9 also choose a
    /// thread tint.
    /// </summary>
    public virtual void selectBobin(int tno)
    {
        bobinColor = tno;
        LColor = tno;

        Set2();
        SetLineColor();
    }

    public virtual void Set2()
    {
        bobin.GetComponent<CanvasGroup>().alpha = 1f;
        bobin.GetComponent<Image>().sprite = Bobins[bobinColor];
        hidePanel.GetComponent<CanvasGroup>().alpha = 0;
        Shirt.GetComponent<CanvasGroup>().alpha = 1f;
        Line.alpha = 1f;
        Arrow1.GetComponent<CanvasGroup>().alpha = 0;
        Arrow2.GetComponent<CanvasGroup>().alpha = 0;
        Arrow3.GetComponent<CanvasGroup>().alpha = 0;
        // Of the four arrows, only Arrow4 is left visible after a bobbin is chosen.
        Arrow4.GetComponent<CanvasGroup>().alpha = 1f;
    }

    public virtual void sewShirt()
    {
        Arrow4.GetComponent<CanvasGroup>().alpha = 0;
        // Sets the animator's SewOn bool, which SetFinal clears again along with stopping the
        // sound.
        Machine.SetBool("SewOn", true);
        Machine.GetComponent<AudioSource>().Play();
        // This is a fixed delay rather than a wait for the animation to end, so it must be kept in
        // step with the sewing clip by hand.
        StartCoroutine(WaitTime(3.667f));
    }

    public virtual void SetFinal()
    {
        Machine.SetBool("SewOn", false);
        Machine.GetComponent<AudioSource>().Stop();

        LevelEnd = true;
        finalPanel.GetComponent<CanvasGroup>().alpha = 1f;
        Shirt.GetComponent<CanvasGroup>().alpha = 0;
        Line.alpha = 0;

        ArrowLast.GetComponent<CanvasGroup>().alpha = 1f;
        // ArrowLast becomes visible, clickable and a raycast target only at this point.
        ArrowLast.GetComponent<CanvasGroup>().interactable = true;
        ArrowLast.GetComponent<CanvasGroup>().blocksRaycasts = true;
    }
    public virtual void SetColor()
    {
        // Both cloth images get the same shirt tint over 0.4 seconds, ignoring time scale and
        // leaving alpha unchanged.
        ClothColor.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
        ClothColor2.GetComponent<Image>().CrossFadeColor(gameStat.colors[gameStat.shirtColor], 0.4f, true, false);
    }
    public virtual void SetLineColor()
    {
        // Each case tints both thread images with the same color; a value outside 0 to 9 leaves
        // them with whatever tint they already had.
        switch (LColor)
        {
            case 0:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(240, 88, 44, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(240, 88, 44, 255), 0.4f, true, false);
                break;
            case 1:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(230, 91, 255, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(230, 91, 255, 255), 0.4f, true, false);
                break;
            case 2:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(132, 217, 0, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(132, 217, 0, 255), 0.4f, true, false);
                break;
            case 3:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(255, 145, 0, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(255, 145, 0, 255), 0.4f, true, false);
                break;
            case 4:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(180, 69, 242, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(180, 69, 242, 255), 0.4f, true, false);
                break;
            case 5:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(0, 134, 0, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(0, 134, 0, 255), 0.4f, true, false);
                break;
            case 6:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(46, 73, 255, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(46, 73, 255, 255), 0.4f, true, false);
                break;
            case 7:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(70, 203, 255, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(70, 203, 255, 255), 0.4f, true, false);
                break;
            case 8:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(249, 243, 0, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(249, 243, 0, 255), 0.4f, true, false);
                break;
            case 9:
                LineColor.GetComponent<Image>().CrossFadeColor(new Color32(0, 0, 0, 255), 0.4f, true, false);
                LineColor2.GetComponent<Image>().CrossFadeColor(new Color32(0, 0, 0, 255), 0.4f, true, false);
                break;

        }
    }
    public virtual IEnumerator WaitTime(float time)
    {
        yield return new WaitForSeconds(time);
        SetFinal();
    }

    public virtual void Main()
    {

    }
}
