/*
 * Names the three grid patterns GridStyleComboBox lists and draws.
 */
namespace EvvoDex.Library.Controls
{
    public enum GridStyles
    {
        Line,
        Cross,
        Dot,
    }
}
