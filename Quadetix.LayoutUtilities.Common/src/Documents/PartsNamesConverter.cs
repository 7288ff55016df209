/*
 * Fills a property grid drop-down with part names. It finds the document page named by the edited
 * page's SearchPageName and lists its element hosts of type FieldText; only those names can be
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	/// <summary>
	/// 文字列属性値変換用クラス。[メモリ挿入部品名称]セレクトコンボ専用となっている。
	/// </summary>
	public class PartsNamesConverter : StringConverter
	{
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			try
			{
				var page = context.Instance as Page;
				var document = page.Document;

				List<string> names = new List<string> ();

				var searchPageName = page.SearchPageName;
				foreach (Page p in document.Pages) {
					// Only the first page whose name matches is used; when none matches, an empty
					// list is returned rather than the base values.
					if (p.Name.Equals (searchPageName)) {
						foreach (var x in p.ElementHosts) {
							// A host that is not a Parts.ElementHost becomes null and throws on
							// the next line, which discards the whole list and falls back to the
							// base values through the catch.
							var eh = x as Parts.ElementHost;
							if (eh.ElementType == Parts.ElementTypes.FieldText) {
								names.Add (x.Name);
							}
						}
						break;
					}
				}

				var sv = new StandardValuesCollection(names);

				
				return sv;
			}
			catch (Exception ex)
			{
				Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
			var result = base.GetStandardValues(context);
			return result;

		}
	}
}
