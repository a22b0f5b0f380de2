using System.Windows.Forms;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// base of the application message filters kept for a form; it lets every message pass
	/// </summary>
	public class MessageFilter : IMessageFilter
	{
		//the form the filter belongs to
		private Form _parent;

		public MessageFilter(Form parentForm, MouseButtons button, int singleClickRepeatTime)
		{
			_parent = parentForm;
		}

		public Form Parent
		{
			get
			{
				return _parent;
			}
		}

		public virtual bool PreFilterMessage(ref Message msg)
		{
			return false;
		}
	}
}
