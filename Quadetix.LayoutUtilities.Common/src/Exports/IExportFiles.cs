/*
 * Declares the contract that export classes implement: exporting a document in a given unit type,
 * plus two string-returning import calls, one taking a path name.
 */
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Properties;
using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Exports
{
    #region インターフェイスの宣言

    /// <summary>
    /// エクスポート関連のクラスに実装するインターフェイスを宣言
    /// </summary>
    public interface IExportFiles
    {

        bool Export(UnitType unit, Document document);
        string GetImportFile();
        string Import(string pathName);
    }
    #endregion
}
