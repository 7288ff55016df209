/*
 * Declares three line cap positions: Dash, Start and End.
 */
namespace EvvoDex.Library.Controls
{
    public enum LineCapPosition
    {
        Dash,
        Start,
        End,
    }
}
