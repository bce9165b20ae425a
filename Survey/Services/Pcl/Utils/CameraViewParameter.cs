/*
 * Seven float parameters. Scale, Tx and Ty start at the fixed values shown, while Ax, Bx, Ay and
 * By start at zero.
 */
namespace Services.Pcl.Utils
{
    public class CameraViewParameter
    {
        public float Scale { get; set; } = 0.258615f;
        public float Ax { get; set; }
        public float Bx { get; set; }
        public float Tx { get; set; } = -43.35f;
        public float Ay { get; set; }
        public float By { get; set; }
        public float Ty { get; set; } = -17.35f;
        
    }
}
