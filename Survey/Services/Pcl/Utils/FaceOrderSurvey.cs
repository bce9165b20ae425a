namespace Services.Pcl.Utils
{
    /// <summary>How a point is measured with the total station: on one face, or on face 1 and face 2 and meaned.</summary>
    public enum FaceOrderSurvey
    {
        F1,
        F1F2,
    }
}
