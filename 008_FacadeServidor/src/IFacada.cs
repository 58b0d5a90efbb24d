/*
 * Declares the one-call contract Hacer, which takes and returns nothing.
 */
namespace FacadeInterfaces
{
    public interface IFacada
    {
        void Hacer();
    }
}
