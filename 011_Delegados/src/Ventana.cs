/*
 * Wraps a rectangle or a circle, chosen by which constructor is called, and forwards area requests
 * to that shape.
 */
namespace Delegados
{
    public class Ventana:ISuperficie
    {
        /// <summary>
        /// Both constructors set this, so Area always has a shape to call.
        /// </summary>
        ISuperficie _sup;
        public Ventana(double ancho, double alto)
        {
            Rectangulo sup = new Rectangulo(ancho,alto);
            AsignarSuperficie(sup);
        }
        public Ventana(double radio)
        {
            Circulo sup = new Circulo (radio);
            AsignarSuperficie(sup); 
        }
        void AsignarSuperficie(ISuperficie sup)
        {
            _sup = sup; 
        }
        #region ISuperficie Members
        public double Area()
        {
            // Forwarding makes the result identical to Rectangulo.Area or Circulo.Area.
            return _sup .Area ();
        }
        #endregion
    }
}
