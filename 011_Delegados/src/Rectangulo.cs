/*
 * Computes a rectangle's area from width and height fixed at construction.
 */
namespace Delegados
{
    public class Rectangulo:ISuperficie
    {
        double _ancho; 
        double _alto;
        internal Rectangulo(double ancho, double alto)
        {
            _ancho = ancho;
            _alto = alto;
        }
        #region ISuperficie Members
        public double Area()
        {
            // Width 100 and height 100 give 10000.
            return _ancho * _alto;
        }
        #endregion
    }
}
