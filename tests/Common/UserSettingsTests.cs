/*
 * Saves edited editor settings and checks that a reload of the same folder returns them in a new
 * Editor object: the unit, font enable flag, font name, size, bold style and size list. The test
 * ends by resetting the folder, so its Inch unit is not left for other tests.
 */
using System.Drawing;
using EvvoDex.Core.Common;
using Quadetix.LayoutUtilities.Common;
using Xunit;

namespace ReceiptPrint.Tests.Common
{
    public class UserSettingsTests
    {
        // The editing unit set now takes effect at the next load, as the editor's options say.
        [Fact]
        public void SavedEditorSettingsLoadBackWithUnitAndPrinterFont()
        {
            SampleDocument.LoadFreshSettings();
            EditorSettings editor = UserSettings.Editor;
            // A fresh folder gives the Millimeter default.
            Assert.Equal(UnitType.Millimeter, editor.EditingUnit);
            editor.EditingUnit = UnitType.Inch;
            editor.PrinterFontEnable = true;
            editor.PrinterFont = new Font(FontFamily.GenericMonospace, 9.5f, System.Drawing.FontStyle.Bold);
            editor.PrinterFontSize = new decimal[] { 12.5m, 10m, 7m };
            Assert.True(editor.Save());

            UserSettings.LoadEditorSettings();
            // NotSame shows that the load built a new object rather than returning the edited one.
            Assert.NotSame(editor, UserSettings.Editor);
            Assert.Equal(UnitType.Inch, UserSettings.Editor.EditingUnit);
            Assert.True(UserSettings.Editor.PrinterFontEnable);
            Assert.Equal(editor.PrinterFont.Name, UserSettings.Editor.PrinterFont.Name);
            Assert.Equal(9.5f, UserSettings.Editor.PrinterFont.Size);
            Assert.True(UserSettings.Editor.PrinterFont.Bold);
            Assert.Equal(new decimal[] { 12.5m, 10m, 7m }, UserSettings.Editor.PrinterFontSize);
            // Removes the saved Inch setting again.
            SampleDocument.LoadFreshSettings();
        }
    }
}
