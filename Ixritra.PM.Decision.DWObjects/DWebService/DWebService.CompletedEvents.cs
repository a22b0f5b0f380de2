/*
 * Declares the completion events of a SOAP client proxy that inherits its HTTP and SOAP transport
 * from SoapHttpClientProtocol, with one field-like event for each named operation. Each event is a
 * multicast delegate that stays null until a handler is added, and when it is invoked its handlers
 * run in the order they were subscribed. No member here raises an event, sends a request or holds
 * other state, so adding or removing handlers does not change which calls the proxy makes.
 */
namespace Ixritra.PM.Decision.DWObjects.DWebService {
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Like every event in this class, the delegate keeps a strong reference to each
        /// subscriber's target object, so a subscriber that never unsubscribes stays reachable for
        /// as long as this proxy instance does.
        /// </summary>
        public event WritebackDataCompletedEventHandler WritebackDataCompleted;
        
        public event SetDatasourceCompletedEventHandler SetDatasourceCompleted;
        
        public event DWConnectCompletedEventHandler DWConnectCompleted;
        
        public event SetSortMemberCompletedEventHandler SetSortMemberCompleted;
        
        public event ClearSortMembersCompletedEventHandler ClearSortMembersCompleted;
        
        /// <summary>
        /// Get and Set completions for the same setting are separate delegate fields, so a handler
        /// added to GetProjectedDirectionCompleted is not added to SetProjectedDirectionCompleted;
        /// code that needs both must subscribe to each.
        /// </summary>
        public event GetProjectedDirectionCompletedEventHandler GetProjectedDirectionCompleted;
        
        public event SetProjectedDirectionCompletedEventHandler SetProjectedDirectionCompleted;
        
        public event GetProjectedDimensionCompletedEventHandler GetProjectedDimensionCompleted;
        
        public event GetFocusDimensionCompletedEventHandler GetFocusDimensionCompleted;
        
        public event EnableSpecificListCompletedEventHandler EnableSpecificListCompleted;
        
        public event ResetSpecificListCompletedEventHandler ResetSpecificListCompleted;
        
        public event RemoveFromSpecificListCompletedEventHandler RemoveFromSpecificListCompleted;
        
        public event RemoveHeaderCompletedEventHandler RemoveHeaderCompleted;
        
        public event GetRemovedHeaderDimensionsCompletedEventHandler GetRemovedHeaderDimensionsCompleted;
        
        public event GetRemovedHeadersCompletedEventHandler GetRemovedHeadersCompleted;
        
        public event RestoreHeadersCompletedEventHandler RestoreHeadersCompleted;
        
        public event GetSortMemberCompletedEventHandler GetSortMemberCompleted;
        
        public event GetGetDataEnabledCompletedEventHandler GetGetDataEnabledCompleted;
        
        public event SetGetDataEnabledCompletedEventHandler SetGetDataEnabledCompleted;
        
        /// <summary>
        /// The grid, overview, dimension controller and chart styles each have their own Get and
        /// Set events, and grid style also has a separate Refresh event. A handler added to one of
        /// these events is not added to any of the others.
        /// </summary>
        public event GetGridStyleCompletedEventHandler GetGridStyleCompleted;
        
        public event SetGridStyleCompletedEventHandler SetGridStyleCompleted;
        
        public event RefreshGridStyleCompletedEventHandler RefreshGridStyleCompleted;
        
        public event GetOverViewStyleCompletedEventHandler GetOverViewStyleCompleted;
        
        public event SetOverViewStyleCompletedEventHandler SetOverViewStyleCompleted;
        
        public event GetDimControllerStyleCompletedEventHandler GetDimControllerStyleCompleted;
        
        public event SetDimControllerStyleCompletedEventHandler SetDimControllerStyleCompleted;
        
        public event GetChartStyleCompletedEventHandler GetChartStyleCompleted;
        
        public event SetChartStyleCompletedEventHandler SetChartStyleCompleted;
        
        public event GetDescriptionCompletedEventHandler GetDescriptionCompleted;
        
        public event IsSpecificListEnabledCompletedEventHandler IsSpecificListEnabledCompleted;
        
        public event ResetMemberOrderCompletedEventHandler ResetMemberOrderCompleted;
        
        public event IsHeaderInSpecificListCompletedEventHandler IsHeaderInSpecificListCompleted;
        
        public event IsCalcNameValidCompletedEventHandler IsCalcNameValidCompleted;
        
        /// <summary>
        /// LockForEditingCompleted and UnlockForEditingCompleted are independent events, so code
        /// that follows a lock through to its release must subscribe to both and remove both
        /// handlers when it is done.
        /// </summary>
        public event LockForEditingCompletedEventHandler LockForEditingCompleted;
        
        public event UnlockForEditingCompletedEventHandler UnlockForEditingCompleted;
        
        public event SetCurrentPrivateViewCompletedEventHandler SetCurrentPrivateViewCompleted;
        
        public event SetCurrentSharedPrivateViewCompletedEventHandler SetCurrentSharedPrivateViewCompleted;
        
        public event SetCurrentTRViewCompletedEventHandler SetCurrentTRViewCompleted;
        
        public event SetCurrentLocalViewCompletedEventHandler SetCurrentLocalViewCompleted;
        
        public event GetDatasourceTypeCompletedEventHandler GetDatasourceTypeCompleted;
        
        public event AddChartCompletedEventHandler AddChartCompleted;
        
        public event DeleteChartCompletedEventHandler DeleteChartCompleted;
        
        public event AddOverviewCompletedEventHandler AddOverviewCompleted;
        
        public event GetDatasetCompletedEventHandler GetDatasetCompleted;
        
        /// <summary>
        /// UpdateRecordset, UpdateDataset and UpdateDatasetWithWhere each have their own delegate
        /// field. Handlers added to one of these events are not added to the other two.
        /// </summary>
        public event UpdateRecordsetCompletedEventHandler UpdateRecordsetCompleted;
        
        public event UpdateDatasetCompletedEventHandler UpdateDatasetCompleted;
        
        public event UpdateDatasetWithWhereCompletedEventHandler UpdateDatasetWithWhereCompleted;
        
        public event FreeOldViewsCompletedEventHandler FreeOldViewsCompleted;
        
        public event FreeMatchingViewsCompletedEventHandler FreeMatchingViewsCompleted;
        
        public event GetDimensionControllerDatasetCompletedEventHandler GetDimensionControllerDatasetCompleted;
        
        /// <summary>
        /// The ByID and ByName variants of exception removal and evaluation are separate events, so
        /// a subscriber that needs every removal or evaluation has to attach to both forms.
        /// </summary>
        public event RemoveExceptionByIDCompletedEventHandler RemoveExceptionByIDCompleted;
        
        public event RemoveExceptionByNameCompletedEventHandler RemoveExceptionByNameCompleted;
        
        public event EvaluateExceptionByIDCompletedEventHandler EvaluateExceptionByIDCompleted;
        
        public event EvaluateExceptionByNameCompletedEventHandler EvaluateExceptionByNameCompleted;
        
        public event GetExceptionsCompletedEventHandler GetExceptionsCompleted;
        
        public event AddExceptionCompletedEventHandler AddExceptionCompleted;
        
        public event SetExceptionRangesCompletedEventHandler SetExceptionRangesCompleted;
        
        public event FillInOffGridMemberUniqueNamesCompletedEventHandler FillInOffGridMemberUniqueNamesCompleted;
        
        public event FillInOffGridMemberNamesCompletedEventHandler FillInOffGridMemberNamesCompleted;
        
        /// <summary>
        /// GetHandleFromUniqueName and GetUniqueNameFromHandle complete through two different
        /// events, even though their names describe opposite lookups, so a handler on one never
        /// receives the other's completion.
        /// </summary>
        public event GetHandleFromUniqueNameCompletedEventHandler GetHandleFromUniqueNameCompleted;
        
        public event GetUniqueNameFromHandleCompletedEventHandler GetUniqueNameFromHandleCompleted;
        
        public event GetHandleFromNameCompletedEventHandler GetHandleFromNameCompleted;
        
        public event GetBaseMemberCompletedEventHandler GetBaseMemberCompleted;
        
        public event TestCredentialsCompletedEventHandler TestCredentialsCompleted;
        
        public event GetMembersDatasetCompletedEventHandler GetMembersDatasetCompleted;
        
        public event GetMembersDatasetWithOrderCompletedEventHandler GetMembersDatasetWithOrderCompleted;
        
        public event GetPrivateMemberStylesDatasetCompletedEventHandler GetPrivateMemberStylesDatasetCompleted;
        
        public event GetPrivateMemberStyleCompletedEventHandler GetPrivateMemberStyleCompleted;
        
        public event GetPrivateMemberStylesCompletedEventHandler GetPrivateMemberStylesCompleted;
        
        public event GetDWCredentialsCompletedEventHandler GetDWCredentialsCompleted;
        
        public event GetShapeTimeCompletedEventHandler GetShapeTimeCompleted;
        
        public event ExecuteEQLRequestCompletedEventHandler ExecuteEQLRequestCompleted;
        
        /// <summary>
        /// Because these are field-like events, code outside this class can only add handlers with
        /// += or remove them with -=. Only members of this class can invoke an event or set it back
        /// to null.
        /// </summary>
        public event GetEngineRequestCompletedEventHandler GetEngineRequestCompleted;
    }
}
