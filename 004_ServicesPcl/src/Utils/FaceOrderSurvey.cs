namespace Services.Pcl.Utils
{
    public enum FaceOrderSurvey
    {
    }
}
