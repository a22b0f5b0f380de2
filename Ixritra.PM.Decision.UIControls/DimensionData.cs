namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for DimensionData.
	/// </summary>
	public class DimensionData
	{
		public string UniqueName;

		public DimensionData()
		{
		}
	}
}
