/*
 * Converts an angle from degrees to radians in single precision.
 */
using System;

namespace Calnevik.Framework
{
    public class Maths
    {
        public static float ObtenerRadian(float val)
        {
          return   (float)((val * Math.PI) / 180);
        }
    }
}
