namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// Where the game overlay shows the FPS.
    /// </summary>
    public enum GameOverlayPositions
    {
        LeftTop,
        TopCenter,
        RightTop,
        RightCenter,
        RightBottom,
        BottomCenter,
        LeftBottom,
        LeftCenter
    }
}
