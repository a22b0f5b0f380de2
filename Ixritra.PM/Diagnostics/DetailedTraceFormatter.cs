namespace Ixritra.PM.Diagnostics
{
	/// <summary>
	/// This is an abstract class that all Trace Formatters should inherit from.
	/// Custom Trace Formatting would be accomplished by creating a new class that
	/// inherritis from the DetailedTraceFormatter class.
	/// </summary>
	public abstract class DetailedTraceFormatter
	{

		/// <summary>
		/// This method is pure virtual and therefore must be implemented by every Formatter
		/// that inherits from the class.
		/// </summary>
		/// <param name="detailedTraceData"></param>
		/// <param name="indentLevel"></param>
		/// <param name="indentSize"></param>
		/// <returns></returns>
		public abstract string CreateString(DetailedTraceData detailedTraceData, int indentLevel, int indentSize);


		/// <summary>
		/// This methods provides an entry point for a client to that wants to use the 
		/// formatter but not the indent functionalyy
		/// </summary>
		/// <param name="detailedTraceData"></param>
		/// <returns></returns>
		public string CreateString(DetailedTraceData detailedTraceData)
		{
			// Zero for both indent level and indent size asks the derived formatter for unindented
			// output. What zero means is left to each override of the three-argument method.
			return this.CreateString(
				detailedTraceData,
				0,
				0);
		}

	}

}
