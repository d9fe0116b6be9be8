/*
 * Shows the pause menu and a tip as two sprites kept in static fields, unless the scoreboard
 * reports game over; Close destroys both sprites.
 */
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese
{
    public class PauseManager
    {
        private static OTSprite _PauseMenu = null;
        private static OTSprite _Tip;

        public static void Show ()
        {
            if (GameObject.Find ("ScoreBoard").GetComponent<ScoreBoard> ().isGameOver)
            {
                return;
            }

            // Unity reports destroyed objects as null, so the menu is created again once the old
            // sprites are gone, but not twice while it is shown.
            if (_PauseMenu == null)
            {
                _PauseMenu = OT.CreateSpriteAt ("PauseMenu", new Vector2 (0, 0));
                _Tip = OT.CreateSpriteAt ("Tips", new Vector2 (0, -275));
            }
        }

        public static void Close ()
        {
            if (_PauseMenu != null)
            {
                Object.Destroy (_PauseMenu.gameObject);
            }
            if (_Tip != null)
            {
                Object.Destroy (_Tip.gameObject);
            }
        }
    }
}
