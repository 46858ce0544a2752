/*
 * Names the outcomes a popup can report and the button, image and label slots a popup dialog uses.
 */
namespace WelbeVel.UI.Api
{
    public enum PopupResultType
    {
        Succes,
        Unsucces,
        Alternative
    }
    public enum PopupButtonType
    {
        Yes,
        No,
        Oke,
        Close,
        Alternative
    }
    public enum PopupImageType
    {
        Body,
        Description,
        Button
    }
    public enum PopupLabelType
    {
        Title,
        Description,
        Button
    }
}
