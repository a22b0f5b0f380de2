/*
 * Four event argument types wrap a MemberData or DimensionData, each in a plain form and a
 * cancelable form. The wrapped reference is readonly, but MemberData and DimensionData expose
 * public fields, so a handler can still alter the names inside. The cancelable forms start with
 * Cancel false and let a handler set it, giving the raiser a flag to read back once handlers
 * return.
 */
using System;


namespace Ixritra.PM.Decision.UIControls
{
    public class MemberEventArgs : System.EventArgs
    {
        private readonly MemberData _eventMember;

        public MemberEventArgs(MemberData member)
        {
            _eventMember = member;
        }

        public MemberData Member
        {
            get
            {
                return _eventMember;
            }
        }
    }

    public class CancelableMemberEventArgs : System.EventArgs
    {
        private readonly MemberData _eventMember;
        private bool _cancel;

        public CancelableMemberEventArgs(MemberData member)
        {
            _eventMember = member;
            _cancel = false;
        }

        public MemberData Member
        {
            get
            {
                return _eventMember;
            }
        }

        /// <summary>
        /// Settable so handlers can write back; the class itself takes no action on the value, so
        /// the raiser has to read it after invoking the event.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }
    }

    public class DimensionEventArgs : System.EventArgs
    {
        private readonly DimensionData _eventDimension;

        public DimensionEventArgs(DimensionData dimension)
        {
            _eventDimension = dimension;
        }

        public DimensionData Dimension
        {
            get
            {
                return _eventDimension;
            }
        }
    }

    public class CancelableDimensionEventArgs : System.EventArgs
    {
        private readonly DimensionData _eventDimension;
        private bool _cancel;

        public CancelableDimensionEventArgs(DimensionData dimension)
        {
            _eventDimension = dimension;
            _cancel = false;
        }

        public DimensionData Dimension
        {
            get
            {
                return _eventDimension;
            }
        }

        /// <summary>
        /// Works like CancelableMemberEventArgs.Cancel: false until a handler sets it.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }
    }
}
