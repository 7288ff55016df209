using System.Collections.ObjectModel;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 座標の並びです。
	/// </summary>
	public class PointCollection : Collection<PointD>
	{
	}
}
