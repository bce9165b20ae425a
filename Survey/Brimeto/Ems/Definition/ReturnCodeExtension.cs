namespace Brimeto.Ems.Definition
{
    public static class ReturnCodeExtension
    {
        /// <summary>
        /// True for the 2xx codes: Ok (200) to Ok_Accepted (203).
        /// </summary>
        public static bool IsSuccess(this ReturnCode code)
        {
            return (int)code >= 200 && (int)code < 300;
        }
    }
}
