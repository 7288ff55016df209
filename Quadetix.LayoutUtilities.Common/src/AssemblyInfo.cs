using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// 一般的なアセンブリ情報は次の一連の属性セットを通じて制御されます。
// アセンブリに関連付けられている情報を変更するには、この属性値を変更してください。
[assembly: AssemblyTitle("Quadetix.LayoutUtilities.Common")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Fabrikam Co.,Ltd.")]
[assembly: ComVisible(false)]
[assembly: AssemblyProduct("Quadetix.LayoutUtilities.Common")]
[assembly: AssemblyCopyright("Copyright © Fabrikam Co.,Ltd. 2011-2012")]
[assembly: AssemblyTrademark("GCP® is a trademark of Fabrikam Co.,Ltd.")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyInformationalVersion("1.0.0.0")]
