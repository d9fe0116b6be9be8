/*
 * Spawns a floating score label for a kill. It clones the KillSign sprite, styles the title and
 * score texts by the kill name, and nudges the position away from the screen edges and from the
 * previous label. It then tweens the label upward and destroys it when the tween ends.
 */
using UnityEngine;

public class KillSign {

    private static readonly int KILL_SIGN_GRADE_1_DEPTH = -150;
    private static readonly int KILL_SIGN_GRADE_2_DEPTH = -151;

    /// <summary>
    /// This counter is shared by every call and decides which way each label is nudged sideways.
    /// </summary>
    private static int counter = 1;

    public static void Show(AlveTo.Game.IScene scene, Vector3 pos, string text, int multiplier, MultiplierType type, float duration) {

        OTSprite killSign;
        OTTextSprite title, score;

        killSign = OT.CreateSpriteAt("KillSign", pos);

        // Assigning sprite and text dynamically
        // to ensure that a new sprite object will be created every time
        // and won't modified other visible sprite
        title = killSign.Child("KillSignTitle").GetComponent<OTTextSprite>();
        score = killSign.Child("KillSignScore").GetComponent<OTTextSprite>();

        title.depth = KILL_SIGN_GRADE_2_DEPTH;
        score.depth = KILL_SIGN_GRADE_2_DEPTH;

        // Names not listed below keep their default size and tint. The smaller kinds are drawn at
        // depth -150 and the rest at -151.
        if (text == "Smash Kill" || text == "Lucky Kill") {
            title.size = new Vector2(title.size.x * 0.8f, title.size.y * 0.8f);
            score.size = new Vector2(score.size.x * 0.8f, score.size.y * 0.8f);
            title.depth = KILL_SIGN_GRADE_1_DEPTH;
            score.depth = KILL_SIGN_GRADE_1_DEPTH;
        }
        if (text == "Fast Kill" || text == "Fast Platoon Kill" || text == "Platoon Kill") {
            title.size = new Vector2(title.size.x * 1.1f, title.size.y * 1.1f);
            score.size = new Vector2(score.size.x * 1.1f, score.size.y * 1.1f);
            title.tintColor = new Color(0f, 1f, 28f / 255f);
        }
        if (text == "Risky Kill" || text == "Risky Platoon Kill") {
            title.size = new Vector2(title.size.x * 1.1f, title.size.y * 1.1f);
            score.size = new Vector2(score.size.x * 1.1f, score.size.y * 1.1f);
            title.tintColor = new Color(0f, 1f, 28f / 255f);
        }

        title.text = text;
        // A Sum multiplier shows as "+N"; any other type appends N to whatever text the score
        // sprite already holds.
        if (type == MultiplierType.Sum) {
            score.text = "+" + multiplier;
        }
        else {
            score.text += multiplier;
        }

        //
        // Adjust the position of kill sign make
        // sure it won't found outside the screen
        //
        float killSignWidth = 200;
        // With a scene width of 1280, maxX is 440, so a sign at x -500 moves right by 100 to -400.
        float maxX = scene.Size.x / 2 - killSignWidth;
        if (pos.x < -maxX) {
            pos = new Vector3(pos.x + killSignWidth / 2, pos.y, pos.z);
        }
        if (pos.x > maxX) {
            pos = new Vector3(pos.x - killSignWidth / 2, pos.y, pos.z);
        }
        //
        // Prevent the kill sign from overlapping
        //
        if (counter % 2 == 0) {
            pos = new Vector3(pos.x + 50, pos.y, pos.z);
        }
        else {
            pos = new Vector3(pos.x - 50, pos.y, pos.z);
        }
        counter++;

        // The tween starts 100 above the adjusted position and rises another 100 over the given
        // duration.
        Vector2 StartPos = new Vector2(pos.x, pos.y + 100);
        Vector2 EndPos = new Vector2(pos.x, pos.y + 200);

        OTTween tween;
        tween = new OTTween(killSign, duration, OTEasing.Linear);
        tween.onTweenFinish = Finished;
        tween.Tween("position", StartPos, EndPos, OTEasing.Linear);
    }

    /// <summary>
    /// Runs when the tween ends and destroys the sign's whole object, including its child texts.
    /// </summary>
    private static void Finished(OTTween tween) {
        if (tween.target != null) {
            Object.Destroy((tween.target as OTSprite).gameObject);
        }
    }
}
