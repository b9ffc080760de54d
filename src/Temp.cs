/*
 * Declares an empty internal class with no fields or methods.
 */
namespace WindowsFormsApplication1
{
    class Temp
    {
    }
}
