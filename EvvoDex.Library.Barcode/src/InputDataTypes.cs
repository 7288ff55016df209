namespace EvvoDex.Library.Barcode {
    /// <summary>
    /// 【分類定義】入力データタイプ
    /// </summary>
    internal enum InputDataTypes {
        /// <summary>
        /// 入力データ
        /// </summary>
        InputData = 0,

        /// <summary>
        /// 入力データA
        /// </summary>
        InputDataA = 1,

        /// <summary>
        /// 入力データB
        /// </summary>
        InputDataB = 2
    }
}
