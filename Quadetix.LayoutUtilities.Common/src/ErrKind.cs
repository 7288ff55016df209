namespace Quadetix.LayoutUtilities.Common
{
    /// <summary>
    /// トレースイベントの識別子（エラーの種類）です。
    /// </summary>
    public static class ErrKind
    {
        /// <summary>
        /// プログラムの誤り
        /// </summary>
        public const int Programing = 1;
    }
}
