/*
 * Places a fixed-size immediate-mode GUI area on screen by one of nine alignments, and can scale
 * all drawing so that a design resolution fits the actual screen. ReAlign turns the public
 * settings into a scale ratio, an area rect and a padding rect. Start calls it, and so does every
 * visible OnGUI, so inspector edits and screen resizes take effect on the next frame. OnGUI then
 * sets GUI.matrix, opens the area and a padding area nested inside it, and calls the subclass's
 * Draw within both. GUIMenuMargin holds four edge offsets and serves as both margin and padding.
 */
using UnityEngine;
using AlveTo.Game;

/// <summary>
/// Serializable so Unity shows and saves it as a field of a component, as it does for AreaMargin
/// and AreaPadding.
/// </summary>
[System.Serializable]
public class GUIMenuMargin
{
    public float Left;
    public float Top;
    public float Right;
    public float Bottom;

    /// <summary>
    /// Leaves all four edges at zero.
    /// </summary>
    public GUIMenuMargin()
    {
    }

    public GUIMenuMargin(float left, float top, float right, float bottom)
    {
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
    }
}

/// <summary>
/// With this attribute, OnGUI and Start also run in the editor, so the layout can be seen without
/// entering play mode.
/// </summary>
[ExecuteInEditMode]
public abstract class GUILayoutMenu : MonoBehaviour
{
    /// <summary>
    /// Screen pixels per design pixel on each axis, refreshed by ReAlign.
    /// </summary>
    protected Vector2 PixelPerfectScaleRatio;

    protected Rect AreaRect;
    /// <summary>
    /// Relative to AreaRect, because the nested GUILayout.BeginArea measures from the outer area's
    /// corner.
    /// </summary>
    protected Rect PaddingRect;

    public Vector2 AreaSize;
    public GUIHorizontalAlignment HorizontalAlignment;
    public GUIVerticalAlignment VerticalAlignment;
    public GUIMenuMargin AreaMargin;
    public GUIMenuMargin AreaPadding;

    public Vector2 PixelPerfectResolution;
    public bool ScaleToPixelPerfectResolution;
    public bool Visible;
    public bool StretchToPixelPerfectResolution;
    public GUIStyle AreaStyle;

    /// <summary>
    /// When stretching, each axis gets its own ratio; otherwise the height ratio is used for both,
    /// which keeps proportions. For a 1280x720 design on a 2400x1080 screen, stretching gives
    /// (1.875, 1.5) and not stretching gives (1.5, 1.5).
    /// </summary>
    Vector2 ScreenSizeRatio(float pixelPerfectWidth, float pixelPerfectHeight)
    {
        float xRatio = 0;
        float yRatio = 0;

        if (StretchToPixelPerfectResolution)
        {
            xRatio = Screen.width  / pixelPerfectWidth;

            yRatio = Screen.height / pixelPerfectHeight;
       
        }
        else
        {
            yRatio = Screen.height / pixelPerfectHeight;

            xRatio = yRatio;
        }
        return new Vector2(xRatio, yRatio);
    }

    Rect AlignToTopLeft(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(margin.Left, margin.Top, areaSize.x, areaSize.y);
    }

    Rect AlignToTopCenter(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(resolution.x / 2 - (areaSize.x / 2), margin.Top, areaSize.x, AreaSize.y);
    }

    Rect AlignToTopRight(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        // The right edge sits Margin.Right in from the resolution's width, so a width of 1280, an
        // area of 300 and a margin of 20 give x = 960. Centred axes ignore the margin.
        return new Rect(resolution.x - (areaSize.x + margin.Right), margin.Top, areaSize.x, areaSize.y);
    }

    Rect AlignToCenterLeft(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(margin.Left, resolution.y / 2 - (areaSize.y / 2), areaSize.x, areaSize.y);
    }

    Rect AlignToCenter(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(resolution.x / 2 - (areaSize.x / 2), resolution.y / 2 - (areaSize.y / 2), areaSize.x, areaSize.y);
    }

    Rect AlignToCenterRight(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(resolution.x - (areaSize.x + margin.Right), resolution.y / 2 - (areaSize.y / 2), areaSize.x, areaSize.y);
    }

    Rect AlignToBottomLeft(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(margin.Left, resolution.y - (areaSize.y + margin.Bottom), areaSize.x, areaSize.y);
    }

    Rect AlignToBottomCenter(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(resolution.x / 2 - (areaSize.x / 2), resolution.y - (areaSize.y + margin.Bottom), areaSize.x, areaSize.y);
    }

    Rect AlignToBottomRight(Vector2 resolution, Vector2 areaSize, GUIMenuMargin margin)
    {
        return new Rect(resolution.x - (areaSize.x + margin.Right), resolution.y - (areaSize.y + margin.Bottom), areaSize.x, areaSize.y);
    }

    protected virtual void Start()
    {
        ReAlign();      
    }

    protected abstract void Draw();

    void OnGUI()
    {
        if (!Visible)
            return;
        ReAlign();
        if (ScaleToPixelPerfectResolution)
        {
            // The scaled branch makes rects given in design units land on the matching screen
            // pixels; the other branch uses the identity, so rects are plain screen pixels.
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(PixelPerfectScaleRatio.x, PixelPerfectScaleRatio.y, 1));
        }
        else
        {
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
        }

        // The outer area draws AreaStyle across the full rect, and the inner one, inset by the
        // padding, is where Draw lays out its controls. Each BeginArea needs its EndArea, closed
        // in reverse order.
        GUILayout.BeginArea(AreaRect, AreaStyle);
        GUILayout.BeginArea(PaddingRect);
        Draw();
        GUILayout.EndArea();
        GUILayout.EndArea();

    }

    /// <summary>
    /// Alignment happens inside a coordinate space. When scaled and stretched, that space is the
    /// design resolution; when unscaled, it is screen pixels. When scaled without stretching, it is
    /// the design height with a width widened to the screen's aspect, so a height of 720 on a
    /// 2400x1080 screen gives a width of 720 * 2400 / 1080 = 1600.
    /// </summary>
    public void ReAlign()
    {
        PixelPerfectScaleRatio = ScreenSizeRatio(PixelPerfectResolution.x, PixelPerfectResolution.y);
        Rect area = new Rect(0, 0, 0, 0);
        Vector2 resolution = new Vector2(0, 0);
        if (ScaleToPixelPerfectResolution)
        {
            if (StretchToPixelPerfectResolution)
            {
                resolution = new Vector2(PixelPerfectResolution.x, PixelPerfectResolution.y);
            }
            else
            {
                float width = (PixelPerfectResolution.y * Screen.width / Screen.height);
                resolution = new Vector2(width, PixelPerfectResolution.y);
            }
        }
        else
        {
            resolution = new Vector2(Screen.width, Screen.height);
        }
        // Each pair of vertical and horizontal values picks one helper; an alignment value that
        // matches none leaves a zero rect.
        if (VerticalAlignment == GUIVerticalAlignment.Top)
        {
            if (HorizontalAlignment == GUIHorizontalAlignment.Left)
            {
                area = AlignToTopLeft(resolution, AreaSize, AreaMargin);
            }
            if (HorizontalAlignment == GUIHorizontalAlignment.Center)
            {
                area = AlignToTopCenter(resolution, AreaSize, AreaMargin);
            }
            if (HorizontalAlignment == GUIHorizontalAlignment.Right)
            {
                area = AlignToTopRight(resolution, AreaSize, AreaMargin);
            }
        }

        if (VerticalAlignment == GUIVerticalAlignment.Center)
        {
            if (HorizontalAlignment == GUIHorizontalAlignment.Left)
            {
                area = AlignToCenterLeft(resolution, AreaSize, AreaMargin);
            }
            if (HorizontalAlignment == GUIHorizontalAlignment.Center)
            {
                area = AlignToCenter(resolution, AreaSize, AreaMargin);
            }
            if (HorizontalAlignment == GUIHorizontalAlignment.Right)
            {
                area = AlignToCenterRight(resolution, AreaSize, AreaMargin);
            }
        }
        if (VerticalAlignment == GUIVerticalAlignment.Bottom)
        {
            if (HorizontalAlignment == GUIHorizontalAlignment.Left)
            {
                area = AlignToBottomLeft(resolution, AreaSize, AreaMargin);
            }
            if (HorizontalAlignment == GUIHorizontalAlignment.Center)
            {
                area = AlignToBottomCenter(resolution, AreaSize, AreaMargin);
            }
            if (HorizontalAlignment == GUIHorizontalAlignment.Right)
            {
                area = AlignToBottomRight(resolution, AreaSize, AreaMargin);
            }
        }

        AreaRect = area;
        // Padding shrinks the area from each edge, so a 300x200 area with 10 on every side gives
        // (10, 10, 280, 180).
        PaddingRect = new Rect(AreaPadding.Left, AreaPadding.Top, AreaSize.x - (AreaPadding.Left + AreaPadding.Right), AreaSize.y - (AreaPadding.Top + AreaPadding.Bottom));
    }

}
