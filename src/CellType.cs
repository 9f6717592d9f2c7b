/*
 * Two cell kinds, Red and White; Red is the default value.
 */
namespace BioShooter
{
    public enum CellType
    {
        Red,
        White
    }
}
