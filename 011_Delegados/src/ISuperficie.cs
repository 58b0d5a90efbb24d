/*
 * Shared contract for anything that can report its area as a double.
 */
namespace Delegados
{
    public interface ISuperficie
    {
        double Area();
    }
}
