namespace Ixritra.PM.Decision.UIControls.DWebService {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class DWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event WritebackDataCompletedEventHandler WritebackDataCompleted;
        
        public event SetDatasourceCompletedEventHandler SetDatasourceCompleted;
        
        public event DWConnectCompletedEventHandler DWConnectCompleted;
        
        public event SetSortMemberCompletedEventHandler SetSortMemberCompleted;
        
        public event ClearSortMembersCompletedEventHandler ClearSortMembersCompleted;
        
        public event GetProjectedDirectionCompletedEventHandler GetProjectedDirectionCompleted;
        
        public event SetProjectedDirectionCompletedEventHandler SetProjectedDirectionCompleted;
        
        public event GetProjectedDimensionCompletedEventHandler GetProjectedDimensionCompleted;
        
        public event GetFocusDimensionCompletedEventHandler GetFocusDimensionCompleted;
        
        /// <summary>
        /// This event and the others down to SetOverViewStyleCompleted are raised from the matching
        /// On...OperationCompleted methods, once per Async call, on the synchronization context the
        /// call started on. Every call on this instance reports to the same event, so only the
        /// userState passed to the Async method tells concurrent calls apart.
        /// </summary>
        public event EnableSpecificListCompletedEventHandler EnableSpecificListCompleted;
        
        /// <summary>
        /// Raised with plain AsyncCompletedEventArgs because ResetSpecificList returns nothing. The
        /// same holds for EnableSpecificListCompleted, SetGetDataEnabledCompleted,
        /// SetGridStyleCompleted, RefreshGridStyleCompleted and SetOverViewStyleCompleted, whose
        /// handlers have no result to read.
        /// </summary>
        public event ResetSpecificListCompletedEventHandler ResetSpecificListCompleted;
        
        /// <summary>
        /// Handlers are given the full results array of the call, and the int that
        /// RemoveFromSpecificList returns is its first entry. RemoveHeaderCompleted is built the
        /// same way.
        /// </summary>
        public event RemoveFromSpecificListCompletedEventHandler RemoveFromSpecificListCompleted;
        
        public event RemoveHeaderCompletedEventHandler RemoveHeaderCompleted;
        
        /// <summary>
        /// The value delivered here is the jagged string array of GetRemovedHeaderDimensions and
        /// may be null. The same applies to the one delivered to GetRemovedHeadersCompleted.
        /// </summary>
        public event GetRemovedHeaderDimensionsCompletedEventHandler GetRemovedHeaderDimensionsCompleted;
        
        public event GetRemovedHeadersCompletedEventHandler GetRemovedHeadersCompleted;
        
        /// <summary>
        /// RestoreHeaders returns a long, not an int like RemoveHeader, so its result must not be
        /// read as an int.
        /// </summary>
        public event RestoreHeadersCompletedEventHandler RestoreHeadersCompleted;
        
        /// <summary>
        /// GetSortMember can deliver null as its result, so handlers should check Error to detect
        /// failure and not treat a null result as failure.
        /// </summary>
        public event GetSortMemberCompletedEventHandler GetSortMemberCompleted;
        
        public event GetGetDataEnabledCompletedEventHandler GetGetDataEnabledCompleted;
        
        public event SetGetDataEnabledCompletedEventHandler SetGetDataEnabledCompleted;
        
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
        
        public event UpdateRecordsetCompletedEventHandler UpdateRecordsetCompleted;
        
        public event UpdateDatasetCompletedEventHandler UpdateDatasetCompleted;
        
        public event UpdateDatasetWithWhereCompletedEventHandler UpdateDatasetWithWhereCompleted;
        
        public event FreeOldViewsCompletedEventHandler FreeOldViewsCompleted;
        
        public event FreeMatchingViewsCompletedEventHandler FreeMatchingViewsCompleted;
        
        public event GetDimensionControllerDatasetCompletedEventHandler GetDimensionControllerDatasetCompleted;
        
        public event RemoveExceptionByIDCompletedEventHandler RemoveExceptionByIDCompleted;
        
        public event RemoveExceptionByNameCompletedEventHandler RemoveExceptionByNameCompleted;
        
        public event EvaluateExceptionByIDCompletedEventHandler EvaluateExceptionByIDCompleted;
        
        public event EvaluateExceptionByNameCompletedEventHandler EvaluateExceptionByNameCompleted;
        
        public event GetExceptionsCompletedEventHandler GetExceptionsCompleted;
        
        public event AddExceptionCompletedEventHandler AddExceptionCompleted;
        
        public event SetExceptionRangesCompletedEventHandler SetExceptionRangesCompleted;
        
        public event FillInOffGridMemberUniqueNamesCompletedEventHandler FillInOffGridMemberUniqueNamesCompleted;
        
        public event FillInOffGridMemberNamesCompletedEventHandler FillInOffGridMemberNamesCompleted;
        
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
        
        public event GetEngineRequestCompletedEventHandler GetEngineRequestCompleted;
    }
}
