/*
 * a mutable plane point whose constructor stores both coordinates, with fields still writable
 * afterwards
 */
namespace VecNet
{
    /// <summary>
    /// точка на плоскости
    /// </summary>
    public class Vec
    {

        public double x;

        public double y;

        public Vec(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

    }
}
