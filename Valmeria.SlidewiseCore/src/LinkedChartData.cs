namespace Valmeria.SlidewiseCore
{
	/// <summary>
	/// Describes specific external chart data.
	/// </summary>
	public class LinkedChartData : LinkedMediaObject
	{
		/// <summary>
		/// The id is the external reference of the chart data.
		/// </summary>
		internal LinkedChartData(string id) : base(id)
		{
		}
	}
}
