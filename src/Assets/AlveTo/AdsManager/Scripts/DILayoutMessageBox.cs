/*
 * A GUILayoutMenu that draws a message label and one button per entry, raising ButtonClicked with
 * the entry that was pressed. Close disables the component and raises Closed; neither event fires
 * without subscribers.
 */
using UnityEngine;

[System.Serializable]
public class DILayoutMessageBoxButton
{
    public int ID;
    public string Text;
}

public class DILayoutMessageBox : GUILayoutMenu
{
    public delegate void ClosedHandler(object sender);
    public delegate void ButtonClickedHandler(object sender, DILayoutMessageBoxButton button);

    public event ClosedHandler Closed;
    public event ButtonClickedHandler ButtonClicked;

    public string Message;
    public DILayoutMessageBoxButton[] Buttons;

    protected override void Draw()
    {
        GUILayout.Label(Message);
        // Buttons must be set before Draw runs; handlers receive the same entry objects that were
        // configured, so they can tell buttons apart by ID.
        foreach (DILayoutMessageBoxButton button in Buttons)
        {
            if (GUILayout.Button(button.Text) && ButtonClicked != null)
                ButtonClicked(this, button);
        }
    }

    public void Close()
    {
        enabled = false;
        if (Closed != null)
            Closed(this);
    }
}
