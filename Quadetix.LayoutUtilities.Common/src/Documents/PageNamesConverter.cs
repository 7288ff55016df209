/*
 * Fills a property grid drop-down with the name of every page in the edited page's document, in
 * collection order and duplicates included; the list is exclusive, so only those names can be
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	/// <summary>
	/// 文字列属性値変換用クラス。[ページ名選択]セレクトコンボ専用となっている。
	/// </summary>
	public class PageNamesConverter : StringConverter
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
				// A non-Page instance or a null context throws here; the exception is traced as a
				// warning and the base StringConverter values are returned instead.
				var page = context.Instance as Page;
				var document = page.Document;

				List<string> names = new List<string> ();
				
				foreach (Page p in document.Pages) {
					names.Add (p.Name);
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
