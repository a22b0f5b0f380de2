/*
 * Delegate signatures for output callbacks, differing by arguments (none, two integers, a string,
 * or both) and by void or bool return.
 */
namespace Ixritra.PM.Decision.UIControls {
	public delegate void OutputVoidEventHandler();
	/// <summary>
	/// Invoking a multicast bool delegate returns only the last handler's result.
	/// </summary>
	public delegate bool OutputVoidReturnBoolEventHandler();

	public delegate void OutputTwoIntegersEventHandler(int outputValue1, int outputValue2);

	public delegate bool OutputTwoIntegersReturnBoolEventHandler(int outputValue1, int outputValue2);

	public delegate void OutputStringEventHandler(string outputString);

	public delegate bool OutputTwoIntegersAndStringReturnBoolEventHandler(int outputInteger1, int outputInteger2, 
		string outputString);
}
