/*
 * Computes a circle's area from a radius fixed at construction.
 */
using System;

namespace Delegados
{
    public class Circulo:ISuperficie
    {
        double _radio;
        internal Circulo( double radio)
        {
            _radio = radio;
        }
        #region ISuperficie Members
        public double Area()
        {
            // Radius 50 gives pi times 2500, about 7853.98.
            return (Math.PI * Math.Pow(_radio, 2));
        }

        #endregion
    }
}
