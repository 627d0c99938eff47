/*
 * Declares an empty public class that holds no fields or methods.
 */
namespace BLL
{
    public class Vector_5_59
    {
    }
}
