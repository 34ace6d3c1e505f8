/*
 * Defines the two Sex values, Male and Female; Male is the default.
 */
namespace gardaRel.Shared.Models
{
    public enum Sex
    {
        Male,
        Female
    }

}
