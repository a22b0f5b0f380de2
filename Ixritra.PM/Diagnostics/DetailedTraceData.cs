namespace Ixritra.PM.Diagnostics
{
	/// <summary>
	/// The data that a <see cref="DetailedTraceFormatter"/> turns into a trace line.
	/// </summary>
	public class DetailedTraceData
	{
	}
}
