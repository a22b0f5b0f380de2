/*
 * Delegate signatures for member-selection change notifications, each pairing a sender with its
 * own event-argument type for dimension, hierarchy, selection-list and single-selection events.
 */
namespace Ixritra.PM.MemberSelection
{
    public delegate void DimensionChangedEventHandler(object sender, DimensionChangedEventArgs e);
    public delegate void HierarchyChangedEventHandler(object sender, HierarchyChangedEventArgs e);
    public delegate void SelectionListChangedEventHandler(object sender, SelectionListChangedEventArgs e);
    public delegate void SingleSelectionAppliedEventHandler(object sender, SingleSelectionAppliedEventArgs e);
}
