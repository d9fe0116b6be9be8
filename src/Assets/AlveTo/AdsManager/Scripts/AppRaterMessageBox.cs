/*
 * A three-button message box that drives the AppRater on the same GameObject: Yes calls Rate,
 * Never marks the app rated without opening a store, and every click closes the box.
 */
using UnityEngine;

public class AppRaterMessageBox : DILayoutMessageBox
{
#region Variables
    private const int _YesButtonID = 1;
    private const int _LaterButtonID = 2;
    private const int _NeverButtonID = 3;
#endregion

#region MonoBehaviour Methods
    protected override void Start()
    {
        base.Start();
    }
    void OnEnable()
    {
        ButtonClicked += OnButtonClicked;
    }
    void OnDisable()
    {
        ButtonClicked -= OnButtonClicked;
    }
#endregion

#region Event Handler
    protected void OnButtonClicked(object sender, DILayoutMessageBoxButton button)
    {
        // Any other ID, Later (2) included, only reaches Close.
        switch (button.ID)
        {
            case _YesButtonID:
                GetComponent<AppRater>().Rate();
                break;
            case _NeverButtonID:
                GetComponent<AppRater>().IsRated = true;
                break;
        }
        Close();
    }
#endregion
}
