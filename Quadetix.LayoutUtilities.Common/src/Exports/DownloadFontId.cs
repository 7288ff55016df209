/*
 * Ten identifiers numbered upward from zero, so S50 is 0 and S59 is 9.
 */
namespace Quadetix.LayoutUtilities.Common.Exports {
    public enum DownloadFontId {
        S50 = 0x00,
        S51,
        S52,
        S53,
        S54,
        S55,
        S56,
        S57,
        S58,
        S59
    }
}
