using System;
using Ixritra.PM.Decision;
namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// Class: Header
	/// This class represents a single header in the virtual grid control. A header combines Member (the 
	/// header text) and Style (the header's formatting) into a single header unit.
	/// Inheritance:
	///    Header
	/// </summary>
	public class Header
	{
		/// <summary>
		/// The header's Member. The member value determines the text displayed in the virtual
		/// grid control.
		/// </summary>
		private Member _member;
		/// <summary>
		/// A flag indicating whether or not the value is the same as the previous
		/// value. This is very handy for DHTMLX when we want to enable the user
		/// to perform "same as above/left" functions.
		/// </summary>
        private bool _sameAsPrevious;
        /// <summary>
        /// The member is required here, but the Member setter accepts null, so this check only
        /// holds at construction time.
        /// </summary>
        public Header(Member member, bool sameAsPrevious)
		{
            if (member == null)
			{
                throw new ArgumentNullException("member", "A header must be associated with a specific member.");
			}
            _member = member;
            _sameAsPrevious = sameAsPrevious;
        }
		public Member Member
		{
			get
			{
				return _member;
			}
			// No null check here, unlike the constructor, so a header can end up with a null
			// member after creation.
			set
			{
				_member = value;
			}
		}
        public bool SameAsPrevious 
        {
            get 
            {
                return (_sameAsPrevious);
            }
            set
            {
                _sameAsPrevious = value;
            }
        }
	}
}
