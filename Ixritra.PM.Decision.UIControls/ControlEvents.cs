/*
 * Gathers the notifications a decision UI control raises as events on one object: data refresh,
 * view save, writeback, member changes, drilling, dialog closing and dimension rearrangement. Each
 * event is paired with a public method that raises it. Every raising method copies the event to a
 * local before testing it for null, so a subscriber leaving between the test and the call cannot
 * cause a null invocation. The Starting and Launch raisers report back through a bool, while the
 * other raisers return nothing. Event arguments are built only when someone is subscribed, so an
 * unobserved event costs just the null check.
 */
using System;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for ControlEvents.
	/// </summary>
	public class ControlEvents
	{
        /// <summary>
        /// Delegate type taking an ErrorCodeType; the DataRefreshFinished event below is declared
        /// with OperationFinishedEventHandler, not with this type.
        /// </summary>
        public delegate void OnDataRefreshFinishedDelegate(ErrorCodeType result);

        public ControlEvents()
        {
        }

        /// <summary>
        /// The finished events for refresh, save and writeback share one handler type, and each
        /// receives an ErrorCodeEventArgs wrapping the result code.
        /// </summary>
        public event OperationFinishedEventHandler DataRefreshFinished;
        public event OperationStartingEventHandler DataRefreshStarting;
        public event DialogClosedEventHandler DialogClosed;
        public event DrillOnMemberEventHandler DrillOnMember;
        public event LaunchDimensionControllerHandler LaunchDimensionController;
        public event LaunchAnalysisControllerHandler LaunchAnalysisController;

        public event OperationFinishedEventHandler SaveViewFinished;
        public event OperationStartingEventHandler SaveViewStarting;

        public event OperationFinishedEventHandler WritebackFinished;
        public event OperationStartingEventHandler WritebackStarting;

        public event MemberChangeStartingEventHandler MemberChangeStarting;
        public event MemberChangeFinishedEventHandler MemberChanged;
        public event OnGridMemberChangeStartingEventHandler OnGridMemberChangeStarting;
        public event OnGridMemberChangeFinishedEventHandler OnGridMemberChanged;

        public event DimensionsSwappedEventHandler DimensionSwapped;
        public event DimensionMovedEventHandler DimensionMoved;
        public event DimensionInUseChangedEventHandler DimensionInUseChanged;

        /// <summary>
        /// Returns true when at least one handler was attached and called, and false when nobody
        /// subscribes, so the caller can tell whether anything took the launch request; handlers
        /// get EventArgs.Empty.
        /// </summary>
        public bool OnLaunchDimensionController()
        {
            LaunchDimensionControllerHandler handler = LaunchDimensionController;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
                return true;
            }
            return false;
        }

        public bool OnLaunchAnalysisController()
        {
            LaunchAnalysisControllerHandler handler = LaunchAnalysisController;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the result code in a fresh ErrorCodeEventArgs for each raise; with no subscribers
        /// nothing is allocated and the call does nothing.
        /// </summary>
        public void OnDataRefreshFinished(ErrorCodeType result)
        {
            OperationFinishedEventHandler handler = DataRefreshFinished;
            if (handler != null)
            {
                ErrorCodeEventArgs e = new ErrorCodeEventArgs(result);
                handler(this, e);
            }
        }

        /// <summary>
        /// Returns the handler's own bool, and if several handlers are attached the multicast call
        /// yields only the last one's return value. With no subscribers the result is false, so
        /// callers cannot tell "no listener" from a handler that returned false.
        /// </summary>
        public bool OnDataRefreshStarting()
        {
            OperationStartingEventHandler handler = DataRefreshStarting;
            if (handler != null)
            {
                return handler(this, System.EventArgs.Empty);
            }
            return false;
        }

        public void OnDialogClosed(bool dialogCancelled, DialogType dialogType)
        {
            DialogClosedEventHandler handler = DialogClosed;
            if (handler != null)
            {
                DialogClosedEventArgs e = new DialogClosedEventArgs(dialogCancelled,dialogType);
                handler(this, e);
            }
        }

        public void OnDrillOnMember(DrillModeType drillMode, String memberUniqueName)
        {
            DrillOnMemberEventHandler handler = DrillOnMember;
            if (handler != null)
            {
                DrillEventArgs e = new DrillEventArgs(drillMode,memberUniqueName);
                handler(this, e);
            }
        }

        public void OnSaveViewFinished(ErrorCodeType result)
        {
            OperationFinishedEventHandler handler = SaveViewFinished;
            if (handler != null)
            {
                ErrorCodeEventArgs e = new ErrorCodeEventArgs(result);
                handler(this, e);
            }
        }

        /// <summary>
        /// Same contract as OnDataRefreshStarting: false with no subscribers, otherwise the last
        /// handler's return value.
        /// </summary>
        public bool OnSaveViewStarting()
        {
            OperationStartingEventHandler handler = SaveViewStarting;
            if (handler != null)
            {
                return handler(this, System.EventArgs.Empty);
            }
            return false;
        }


        public void OnWritebackFinished(ErrorCodeType result)
        {
            OperationFinishedEventHandler handler = WritebackFinished;
            if (handler != null)
            {
                ErrorCodeEventArgs e = new ErrorCodeEventArgs(result);
                handler(this, e);
            }
        }

        /// <summary>
        /// Same as the other Starting raisers, so if one handler returns true and another false in
        /// the same invocation list, the result is whichever comes last.
        /// </summary>
        public bool OnWritebackStarting()
        {
            OperationStartingEventHandler handler = WritebackStarting;
            if (handler != null)
            {
                return handler(this, System.EventArgs.Empty);
            }
            return false;
        }

        /// <summary>
        /// Both names go into a MemberChangeEventArgs; the Starting variant below builds the same
        /// arguments but returns the handler's bool, or false when unsubscribed.
        /// </summary>
        public void OnMemberChanged(string dimensionUniqueName, string memberUniqueName)
        {
            MemberChangeFinishedEventHandler handler = MemberChanged;
            if (handler != null)
            {
                MemberChangeEventArgs e = new MemberChangeEventArgs(dimensionUniqueName, memberUniqueName);
                handler(this, e);
            }
        }

        public bool OnMemberChangeStarting(string dimensionUniqueName, string memberUniqueName)
        {
            MemberChangeStartingEventHandler handler = MemberChangeStarting;
            if (handler != null)
            {
                MemberChangeEventArgs e = new MemberChangeEventArgs(dimensionUniqueName, memberUniqueName);
                return handler(this, e);
            }
            return false;
        }

        /// <summary>
        /// On-grid changes carry only the dimension name; the member slot is filled with
        /// String.Empty, so handlers reading the member name get an empty string, not null.
        /// </summary>
        public void OnOnGridMemberChanged(string dimensionUniqueName)
        {
            OnGridMemberChangeFinishedEventHandler handler = OnGridMemberChanged;
            if (handler != null)
            {
                MemberChangeEventArgs e = new MemberChangeEventArgs(dimensionUniqueName,String.Empty);
                handler(this, e);
            }
        }

        public bool OnOnGridMemberChangeStarting(string dimensionUniqueName)
        {
            OnGridMemberChangeStartingEventHandler handler = OnGridMemberChangeStarting;
            if (handler != null)
            {
                MemberChangeEventArgs e = new MemberChangeEventArgs(dimensionUniqueName,String.Empty);
                return handler(this, e);
            }
            return false;
        }

        /// <summary>
        /// Only the two names are set; TargetPosition, TargetNestLevel and TargetDimGroup keep the
        /// constructor's -1 defaults.
        /// </summary>
        public void OnDimensionSwapped(string firstDimensionUniqueName, string secondDimensionUniqueName)
        {
            DimensionsSwappedEventHandler handler = DimensionSwapped;
            if (handler != null)
            {
                DimensionRotateEventArgs e = new DimensionRotateEventArgs();
                e.Dimension1UniqueName = firstDimensionUniqueName;
                e.Dimension2UniqueName = secondDimensionUniqueName;
                handler(this, e);
            }
        }

        /// <summary>
        /// Sets the target position, nest level and group but leaves Dimension2UniqueName as
        /// String.Empty. Example: moving a dimension with position 2, nest level 0 and group 1
        /// gives args holding those three values and one dimension name.
        /// </summary>
        public void OnDimensionMoved(string dimensionUniqueName, int position, int nestLevel, int dimGroup)
        {
            DimensionMovedEventHandler handler = DimensionMoved;
            if (handler != null)
            {
                DimensionRotateEventArgs e = new DimensionRotateEventArgs();
                e.Dimension1UniqueName = dimensionUniqueName;
                e.TargetPosition = position;
                e.TargetNestLevel = nestLevel;
                e.TargetDimGroup = dimGroup;
                handler(this, e);
            }
        }
        /// <summary>
        /// A handler that throws propagates out of this call, and handlers after it in the
        /// invocation list are not run; this holds for every raiser here.
        /// </summary>
        public void OnDimensionInUseChanged(string dimensionUniqueName, bool inUse)
        {
            DimensionInUseChangedEventHandler handler = DimensionInUseChanged;
            if (handler != null)
            {
                DimensionInUseChangedEventArgs e = new DimensionInUseChangedEventArgs(dimensionUniqueName, inUse);
                handler(this,e);
            }
        }
    }
}
