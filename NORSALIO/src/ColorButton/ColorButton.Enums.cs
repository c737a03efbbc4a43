namespace NORSALIO.ColorButton
{
    public enum ButtonShape
    {
        Rectangle,
        Ellipse
    }

    public enum ButtonAlign
    {
        User,
        Left,
        Center,
        Right
    }

    public enum ButtonOrientation
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Cast straight to LinearGradientMode by Draw.Gradient, so the values follow its numbering.
    /// </summary>
    public enum Direction
    {
        Horizontal = 0,
        Vertical = 1,
        ForwardDiagonal = 2,
        BackwardDiagonal = 3
    }
}
