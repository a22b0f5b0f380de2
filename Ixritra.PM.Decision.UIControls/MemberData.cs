namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for MemberData.
	/// </summary>
	public class MemberData
	{
        public string DimensionUniqueName;
        public string MemberUniqueName;

		public MemberData()
		{
		}
	}
}
