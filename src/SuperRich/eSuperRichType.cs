/*
 * Three super-rich categories, numbered implicitly from zero: HOUSE 0, VEHICLE 1, STAFF 2.
 */
namespace Evdebex.SuperRich
{
    public enum eSuperRichType
    {
        HOUSE = 0,
        VEHICLE,
        STAFF,
    }
}
