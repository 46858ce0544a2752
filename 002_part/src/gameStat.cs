/// <summary>
/// Holds static game state that any script can read and write: a character number, shirt and pant
/// level values, a palette of named opaque colors with an index array over them, and per-garment
/// option indices. The static helpers show, hide and toggle UI objects. Enable and EnableG fade a
/// CanvasGroup fully in or out and switch its input with it. SetActive wraps GameObject.SetActive
/// for a GameObject or a Transform, and SetInteractive flips only interactable on each CanvasGroup
/// of an object. Because every field is static and NonSerialized, values live only in memory for
/// the running session and are not saved with the component.
/// </summary>
[System.Serializable]
public class gameStat : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Plain integer selections shared with other scripts, each starting at 0 when the class loads.
    /// </summary>
    [System.NonSerialized] public static System.Int32 charNo = default(System.Int32);
    [System.NonSerialized] public static System.Int32 LevelShirt = default(System.Int32);
    [System.NonSerialized] public static System.Int32 LevelPant = default(System.Int32);
    /// <summary>
    /// Every color uses alpha 255, so each palette entry is fully opaque.
    /// </summary>
    [System.NonSerialized] public static UnityEngine.Color32 Red = new UnityEngine.Color32((System.Byte)201, (System.Byte)16, (System.Byte)18, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 DarkGreen = new UnityEngine.Color32((System.Byte)0, (System.Byte)100, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Magenta = new UnityEngine.Color32((System.Byte)235, (System.Byte)62, (System.Byte)255, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 LimeGreen = new UnityEngine.Color32((System.Byte)133, (System.Byte)213, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 White = new UnityEngine.Color32((System.Byte)255, (System.Byte)255, (System.Byte)255, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 SkyBlue = new UnityEngine.Color32((System.Byte)33, (System.Byte)186, (System.Byte)255, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Violet = new UnityEngine.Color32((System.Byte)184, (System.Byte)1, (System.Byte)255, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Orange = new UnityEngine.Color32((System.Byte)255, (System.Byte)86, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Black = new UnityEngine.Color32((System.Byte)0, (System.Byte)0, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Pink = new UnityEngine.Color32((System.Byte)255, (System.Byte)0, (System.Byte)128, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Blue = new UnityEngine.Color32((System.Byte)0, (System.Byte)54, (System.Byte)255, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Amber = new UnityEngine.Color32((System.Byte)255, (System.Byte)185, (System.Byte)5, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Brown = new UnityEngine.Color32((System.Byte)156, (System.Byte)77, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Yellow = new UnityEngine.Color32((System.Byte)255, (System.Byte)255, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Maroon = new UnityEngine.Color32((System.Byte)102, (System.Byte)0, (System.Byte)0, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 OceanBlue = new UnityEngine.Color32((System.Byte)0, (System.Byte)122, (System.Byte)229, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Burgundy = new UnityEngine.Color32((System.Byte)135, (System.Byte)0, (System.Byte)70, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Chartreuse = new UnityEngine.Color32((System.Byte)238, (System.Byte)255, (System.Byte)59, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Purple = new UnityEngine.Color32((System.Byte)148, (System.Byte)0, (System.Byte)187, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Peach = new UnityEngine.Color32((System.Byte)255, (System.Byte)233, (System.Byte)213, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Green = new UnityEngine.Color32((System.Byte)100, (System.Byte)212, (System.Byte)17, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Navy = new UnityEngine.Color32((System.Byte)0, (System.Byte)46, (System.Byte)111, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Tangerine = new UnityEngine.Color32((System.Byte)255, (System.Byte)142, (System.Byte)48, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Turquoise = new UnityEngine.Color32((System.Byte)0, (System.Byte)212, (System.Byte)202, (System.Byte)255);
    [System.NonSerialized] public static UnityEngine.Color32 Indigo = new UnityEngine.Color32((System.Byte)88, (System.Byte)0, (System.Byte)255, (System.Byte)255);
    /// <summary>
    /// Static initializers run in textual order, so this array must stay below the colors it lists;
    /// placed above them, it would capture zeroed colors. Color32 is a struct, so the array holds
    /// copies, and reassigning a named field later leaves this array unchanged. Red fills both
    /// index 0 and 1, so indices 1 to 25 map one-to-one onto the 25 named colors in declaration
    /// order, while 0 still yields Red. For example, colors[3] is Magenta, and the valid range is 0
    /// to 25.
    /// </summary>
    [System.NonSerialized] public static UnityEngine.Color32[] colors = new[] {Red, Red, DarkGreen, Magenta, LimeGreen, White, SkyBlue, Violet, Orange, Black, Pink, Blue, Amber, Brown, Yellow, Maroon, OceanBlue, Burgundy, Chartreuse, Purple, Peach, Green, Navy, Tangerine, Turquoise, Indigo};
    /// <summary>
    /// Shirt option selections, each starting at 0 and stored as plain integers with no range
    /// checks in this class.
    /// </summary>
    [System.NonSerialized] public static System.Int32 shirtColor = default(System.Int32);
    [System.NonSerialized] public static System.Int32 shirtPock = default(System.Int32);
    [System.NonSerialized] public static System.Int32 shirtButt = default(System.Int32);
    [System.NonSerialized] public static System.Int32 shirtDesi = default(System.Int32);
    [System.NonSerialized] public static System.Int32 shirtCola = default(System.Int32);
    [System.NonSerialized] public static System.Int32 shirtPatte = default(System.Int32);
    [System.NonSerialized] public static System.Int32 shirtFlair = default(System.Int32);
    /// <summary>
    /// Pant option selections, kept the same way as the shirt ones.
    /// </summary>
    [System.NonSerialized] public static System.Int32 pantColor = default(System.Int32);
    [System.NonSerialized] public static System.Int32 pantPock = default(System.Int32);
    [System.NonSerialized] public static System.Int32 pantBelt = default(System.Int32);
    [System.NonSerialized] public static System.Int32 pantPatte = default(System.Int32);

    /// <summary>
    /// Shows or hides a UI object without deactivating it. True sets alpha 1 and turns on input and
    /// raycast blocking. False makes the object invisible and lets clicks pass through to whatever
    /// lies beneath. The object's scripts keep running while it is hidden, unlike with SetActive.
    /// The object must carry a CanvasGroup, which is looked up again for each property.
    /// </summary>
    public static void Enable(UnityEngine.Transform GameObj, System.Boolean mode)
    {
        if (mode)
        {
            GameObj.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().interactable = true;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = true;
        }
        else
        {
            GameObj.GetComponent<UnityEngine.CanvasGroup>().alpha = 0;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().interactable = false;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = false;
        }
    }

    /// <summary>
    /// Same behavior as Enable, but takes the GameObject directly instead of a Transform.
    /// </summary>
    public static void EnableG(UnityEngine.GameObject GameObj, System.Boolean mode)
    {
        if (mode)
        {
            GameObj.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().interactable = true;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = true;
        }
        else
        {
            GameObj.GetComponent<UnityEngine.CanvasGroup>().alpha = 0;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().interactable = false;
            GameObj.GetComponent<UnityEngine.CanvasGroup>().blocksRaycasts = false;
        }
    }

    /// <summary>
    /// Passes mode straight to GameObject.SetActive. Deactivating hides the object's children too
    /// and stops their Update calls.
    /// </summary>
    public static void SetActive(UnityEngine.GameObject GameObj, System.Boolean mode)
    {
        if (mode)
            GameObj.SetActive(true);
        else
            GameObj.SetActive(false);
    }
    /// <summary>
    /// Transform overload, acting on the Transform's GameObject.
    /// </summary>
    public static void SetActive(UnityEngine.Transform GameObj, System.Boolean mode)
    {
        if (mode)
            GameObj.gameObject.SetActive(true);
        else
            GameObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Changes only interactable, leaving alpha and raycast blocking as they are, so the object
    /// stays visible but its controls stop accepting input. It covers every CanvasGroup on the
    /// object itself, not on its children.
    /// </summary>
    public static void SetInteractive(UnityEngine.Transform GameObj, System.Boolean mode)
    {
        UnityEngine.CanvasGroup[] coms = GameObj.gameObject.GetComponents<UnityEngine.CanvasGroup>();
        // An object with no CanvasGroup yields an empty array, so nothing changes and no error is
        // raised.
        if (coms != null && coms.Length > 0)
        {
            for (var c = 0; c < coms.Length; c++)
            {
                var com = coms[c];
                if (mode)
                    com.interactable = true;
                else
                    com.interactable = false;

            }
        }
    }

    public virtual void Main()
    {
    }
}
