/*
 * Translates between the member-selection control's DataTables and text queries against a server
 * reached through DWServerWrapper. The read methods query Hierarchies, Dimensions, OffGridMembers,
 * OnGridSelections, Keywords and Members, and copy the results into tables whose empty layouts
 * come from MemSelControl or GetEmptyMembersTable. ApplySelectedMembers writes a selection back by
 * editing the fetched dataset and passing it to UpdateDataset. GetMembers turns each selection row
 * into a Members query, using GetDWSelectionMode and GetFilterStringForRow to map NUM_LEVELS,
 * SKIP_LEVELS and INCLUDE_BASE onto a relation name. The MemberSelectReadOnlyMode property is
 * shared state that sets the GRAYED and NOT_SELECTABLE flags, so set it before calling GetMembers.
 */
using System;
using System.Data;
namespace Ixritra.PM.Decision.UIControls
{
    public class MemselEngine : Ixritra.PM.MemberSelection.IMemselQuery
    {
        #region Class Variables
        /// <summary>
        /// Every query and update in this class goes through this wrapper. It is never
        /// null-checked, so a null wrapper fails on the first call, and that call's catch block
        /// wraps the failure.
        /// </summary>
        private DWServerWrapper _dwServerWrapper;
	    /// <summary>
	    /// Holds the enum's zero value until the property is set. It is read again for every member
	    /// row, so a change affects the next GetMembers call.
	    /// </summary>
	    private MemberSelect.MemberSelectReadOnlyMode _memberSelectReadOnlyMode;
        /// <summary>
        /// Numeric relation-function codes backed by short. GetSelectionTableValuesForRow narrows a
        /// stored int to short before casting to this enum. GetFilterStringForRow and
        /// GetSelectionTableValuesForRow handle only some of these values; any other value falls to
        /// their default branch.
        /// </summary>
        private enum DWSelectionMode : short
        {
            DW_SEL_NONE = -1,
            DW_SEL_SELF = 0,
            DW_SEL_SIBLINGS = 1,
            DW_SEL_CHILDREN = 2,
            DW_SEL_DESCENDANTS = 3,
            DW_SEL_SIBLINGS_NONPARENT = 4,
            DW_SEL_CHILDREN_NONPARENT = 5,
            DW_SEL_DESCENDANTS_NONPARENT = 6,
            DW_SEL_ALL_MEMBERS = 7,
            DW_SEL_EXPAND_MEMBERSELECT = 10,
            DW_SEL_CHILDREN_WITH_ADOPTION = 11,
            DW_SEL_SIBLINGS_WITH_ADOPTION = 12,
            DW_SEL_SIBLINGS_INCLUSIVE = 13,
            DW_SEL_SIBLINGS_WITH_ADOPTION_INCLUSIVE = 14,
            DW_SEL_AT_GENERATION = 15,
            DW_SEL_LOWEST_GENERATION = 18,
            DW_SEL_BASE_MEMBER = 19,
            DW_SEL_HIERARCHIES = 20,
            DW_SEL_ALL_NONPARENT = 24,
            DW_SEL_CHILDREN_WITH_ADOPTION_INCLUSIVE = 25,
            DW_SEL_CHILDREN_INCLUSIVE = 27,
            DW_SEL_DESCENDANTS_INCLUSIVE = 28,
            DW_SEL_DESCENDANT_NONPARENT_INCLUSIVE = 29,
            SKIP_LEVELS_NONPARENT = 30,
            SKIP_LEVELS = 31,
            DW_SEL_IMPLICIT = 777
        };
        #endregion

        #region Construction and Initialization
        // ****** Construction and Initialization ******
        public MemselEngine(DWServerWrapper dwServerWrapper)
        {
			// The wrapper is stored as given, with no validation.
			_dwServerWrapper = dwServerWrapper;
        }
        #endregion

        #region PROPERTIES
        // *************** PROPERTIES *****************/
	    /// <summary>
	    /// IMemselQuery implementation used to calculate whether members must appear as grayed out in the member selector
	    /// </summary>
	    public MemberSelect.MemberSelectReadOnlyMode MemberSelectReadOnlyMode
	    {
		    get
		    {
			    return _memberSelectReadOnlyMode;
		    }
		    set
		    {
			    _memberSelectReadOnlyMode = value;
		    }
	    }
        #endregion

		#region METHODS

		#region IMemselQuery Related Methods
		// ********* IMemselQuery Related Methods ********/

        public DataTable GetSelectableMembersTable(string dimensionUniqueName)
        {
            // Produces one row per hierarchy of the dimension, each with the dimension's caption
            // repeated. Any failure, including a dimension that is not found, comes out as an
            // ApplicationException with the localized prefix.
            try
            {      
				// first putting together the customized selectableMemberSet
				// Hierarchy Query Section
				string query = string.Format("select UniqueName, Text from Hierarchies where Dimension = [[ {0} ]]", dimensionUniqueName);
                // Tables[0] is the first table of the returned dataset. Only its UniqueName and
                // Text columns are read.
                DataTable hierarchySet = _dwServerWrapper.GetDataset(query).Tables[0];
				
				// Dimension Query section
				query = string.Format("select UniqueName, Text from Dimensions where UniqueName = [[ {0} ]]", dimensionUniqueName);
				DataTable dimensionSet = _dwServerWrapper.GetDataset(query).Tables[0];
				
				// If the Dimensions query returns no row, Rows[0] throws. If Text is DBNull, the
				// string cast throws. The catch below wraps both.
				string dimCaption = (string)dimensionSet.Rows[0]["Text"];

				// Put together the return table
                DataTable selectableMemberSet = Ixritra.PM.MemberSelection.MemSelControl.GetEmptySelectionTable();
			    foreach (DataRow hierarchyRow in hierarchySet.Rows)
				{
					DataRow newRow = selectableMemberSet.NewRow();
					newRow.BeginEdit();
					newRow["DIMENSION"]            = dimensionUniqueName;
					newRow["DIMENSION_CAPTION"]    = dimCaption;
					newRow["HIERARCHY"]            = hierarchyRow["UniqueName"];
					newRow["HIERARCHY_CAPTION"]    = hierarchyRow["Text"];
					// A NUM_LEVELS of -1 marks a whole-hierarchy row. MEMBER and KEYWORD are not
					// set here, so unless those columns have defaults, GetMembers reads both as
					// empty strings and uses its branch that queries every member of the
					// hierarchy.
					newRow["NUM_LEVELS"]           = -1;
					newRow.EndEdit();
					selectableMemberSet.Rows.Add(newRow);
				}
				
                return selectableMemberSet;
            }
			catch (Exception e)
			{
				throw new ApplicationException(VBDimensionController_Localization.ErrorSelectableMembersTable + "; " + e.Message, e );
			}
        }

        /// <summary>
        /// The mode chooses the source. OffGrid reads OffGridMembers, and every other mode reads
        /// OnGridSelections. Both branches fill the same selection-table layout, with exactly one
        /// of MEMBER and KEYWORD non-empty.
        /// </summary>
        public DataTable GetSelectedMembersTable(string dimensionUniqueName, MemberSelect.MemberSelectMode mode)
        {
            try
            {
				DataTable selectedMembersSet = Ixritra.PM.MemberSelection.MemSelControl.GetEmptySelectionTable();

				string query = string.Empty;

				if (mode == MemberSelect.MemberSelectMode.OffGrid)
				{
					query = "Select UniqueName, Hierarchy, Keyword from OffGridMembers where Dimension = [[ " + dimensionUniqueName + " ]]";
					DataTable offGridSet = _dwServerWrapper.GetDataset(query).Tables[0];

					foreach (DataRow offGridRow in offGridSet.Rows)
					{
						DataRow newRow = selectedMembersSet.NewRow();
						newRow.BeginEdit();
						newRow["DIMENSION"] = dimensionUniqueName;
						newRow["HIERARCHY"] = offGridRow["Hierarchy"];
						// Off-grid rows always get INCLUDE_BASE true with zero levels and zero
						// skip. In GetDWSelectionMode these give DW_SEL_BASE_MEMBER, which
						// GetFilterStringForRow turns into "self", meaning just the member itself.
						newRow["INCLUDE_BASE"] = true;
						newRow["NUM_LEVELS"] = 0;
						newRow["SKIP_LEVELS"] = 0;
						newRow["EXCLUDE_SELECTION"] = false;

						// A keyword that is present and non-empty wins. Its row gets an empty
						// MEMBER, and otherwise the row gets an empty KEYWORD, so neither column
						// is left DBNull for later readers.
						if ((offGridRow["Keyword"] != DBNull.Value) && !string.IsNullOrEmpty(offGridRow["Keyword"].ToString()))
						{	
							newRow["KEYWORD"] = offGridRow["Keyword"];
							newRow["MEMBER"] = string.Empty;
						}
						else
						{
							newRow["MEMBER"] = offGridRow["UniqueName"];
							newRow["KEYWORD"] = string.Empty;
						}
						newRow.EndEdit();
						selectedMembersSet.Rows.Add(newRow);
					}
				}
				else
				{
					query = "Select Name, Hierarchy, NumberOfLevels, IncludeBase, SkipLevels, IsKeyword from OnGridSelections where Dimension = [[ " + dimensionUniqueName + " ]]";
					DataTable onGridSet = _dwServerWrapper.GetDataset(query).Tables[0];
					// isKeyword is reset for each row so a value from an earlier row cannot carry
					// over.
					bool isKeyword = false;
					foreach (DataRow onGridRow in onGridSet.Rows) 
					{
						DataRow newRow = selectedMembersSet.NewRow();
						isKeyword     = false;

						newRow.BeginEdit();
						try
						{
							// Only a FormatException from the conversion is caught here. It is
							// rethrown with the selected-members prefix, and other exceptions
							// reach the outer catch.
							isKeyword = Ixritra.PM.Convert.ToBoolean(onGridRow["IsKeyword"]);
						}
						catch (FormatException ex)
						{
							throw new ApplicationException(VBDimensionController_Localization.ErrorSelectedMembersTable + "; " + ex.Message, ex);
						}

						if (isKeyword)
						{
							newRow["KEYWORD"] = onGridRow["Name"];
							newRow["MEMBER"] = string.Empty;
						}
						else
						{
							newRow["MEMBER"] = onGridRow["Name"];
							newRow["KEYWORD"] = string.Empty;
						}
						newRow["DIMENSION"] = dimensionUniqueName;
						newRow["HIERARCHY"] = onGridRow["Hierarchy"];
						newRow["EXCLUDE_SELECTION"] = false;
						// These three values are copied unchanged, so a DBNull in the source stays
						// DBNull. GetMembers and GetDWSelectionMode later unbox NUM_LEVELS and
						// SKIP_LEVELS as int.
						newRow["INCLUDE_BASE"] = onGridRow["IncludeBase"];
						newRow["NUM_LEVELS"] = onGridRow["NumberOfLevels"];
						newRow["SKIP_LEVELS"] = onGridRow["SkipLevels"];
						newRow.EndEdit();
						selectedMembersSet.Rows.Add(newRow);
					}
				}
                return selectedMembersSet;
            }
	        catch (Exception e)
	        {
				throw new ApplicationException(VBDimensionController_Localization.ErrorSelectedMembersTable + "; " + e.Message, e );
	        }
        }

        /// <summary>
        /// Builds the keyword list for the dimension. OffGrid asks only for keywords with
        /// ResolvesToOne set, which matches the single OffGridMembers row that ApplySelectedMembers
        /// requires.
        /// </summary>
        public DataTable GetKeywordsTable(string dimensionUniqueName, MemberSelect.MemberSelectMode mode)
        {
			try
			{
				DataTable keywordSet = Ixritra.PM.MemberSelection.MemSelControl.GetEmptyKeywordTable();

				string query = string.Empty;
				if (mode == MemberSelect.MemberSelectMode.OffGrid)
				{
					query = "Select * from Keywords where Dimension = [[ " + dimensionUniqueName + " ]] AND ResolvesToOne = [[ True ]]";
				}
				else
				{
					query = "Select * from Keywords where Dimension = [[ " + dimensionUniqueName + " ]]";
				}
				
				DataTable dwKeywords = _dwServerWrapper.GetDataset(query).Tables[0];

				foreach (DataRow dwKeyword in dwKeywords.Rows)
				{
					DataRow newRow = keywordSet.NewRow();
					newRow.BeginEdit();
					// Each server column is copied to the matching upper-case column of the empty
					// keyword table, with no conversion. Nulls pass through as they are.
					newRow["NAME"]                 = dwKeyword["Name"];
					newRow["CAPTION"]              = dwKeyword["Caption"];
					newRow["DESCRIPTION"]          = dwKeyword["Description"];
					newRow["DIMENSION"]            = dwKeyword["Dimension"];
					newRow["HIERARCHY"]            = dwKeyword["Hierarchy"];
					newRow["RESOLVES_TO_ONE"]      = dwKeyword["ResolvesToOne"];
					newRow["MEMBERS"]              = dwKeyword["Members"];
					newRow["MEMBER_DESCRIPTIONS"]  = dwKeyword["MemberDescriptions"];
					newRow.EndEdit();

					keywordSet.Rows.Add(newRow);
				}

				return keywordSet;
			}
			catch (Exception e)
			{
				throw new ApplicationException(VBDimensionController_Localization.ErrorSelectedMembersTable + "; " + e.Message, e );
			}
        }

        /// <summary>
        /// Dimension and hierarchy come from the first row only. An empty selectedMembers table
        /// makes Rows[0] throw, and the catch wraps that. In on-grid mode, every row is written
        /// with the first row's hierarchy.
        /// </summary>
        public void ApplySelectedMembers(DataTable selectedMembers, MemberSelect.MemberSelectMode mode)
        {
			try
			{
				string qualifiedName = selectedMembers.Rows[0]["DIMENSION"].ToString();
			
				string dimension     = qualifiedName;
				string hierarchy     = selectedMembers.Rows[0]["HIERARCHY"].ToString();

				if (mode == MemberSelect.MemberSelectMode.OffGrid)
				{
					// These direct string casts need both columns to hold strings. Rows built by
					// GetSelectedMembersTable always do, but a DBNull here throws
					// InvalidCastException.
					string member  = (string)selectedMembers.Rows[0]["MEMBER"];
					string keyword = (string)selectedMembers.Rows[0]["KEYWORD"];
						
					string query    = "SELECT * FROM OffGridMembers WHERE Dimension = [[ " + dimension + " ]]";
					DataSet dataset = _dwServerWrapper.GetDataset(query);
					DataTable table = dataset.Tables[0];

					// Exactly one OffGridMembers row must exist for the dimension. Zero or several
					// rows raise this exception, and the catch wraps it again.
					if (table.Rows.Count != 1)
					{
						throw new ApplicationException("Could not find OffGridMember for dimension [ " + dimension + " ]");
					}

					// Both columns are overwritten. When the row is read back,
					// GetSelectedMembersTable treats a non-empty keyword as taking precedence over
					// the member.
					table.Rows[0]["UniqueName"] = member;
					table.Rows[0]["Keyword"]    = keyword;

					// The whole fetched dataset is sent, and its only change is this one edited
					// row.
					_dwServerWrapper.UpdateDataset( dataset );
				}
				else
				{
					// On-grid saving replaces the data: every stored selection for the dimension
					// is deleted, then one row per selected row is added, and only the changes are
					// sent.
					string query =
						string.Format("Select Name, Hierarchy, Dimension, NumberOfLevels, IncludeBase, SkipLevels, IsKeyword from OnGridSelections where Dimension = [[ {0} ]]", dimension);

					DataSet dataset = _dwServerWrapper.GetDataset(query);

					// If this is not done, then delete on the table will
					// throw foreign key check if corresponding rows are there
					// in a table in which foreign key constraint is defined.
					// setting EnforceConstraints to false fixes this problem.
					// See http://support.microsoft.com/?scid=kb%3Ben-us%3B315451&x=14&y=18
					dataset.EnforceConstraints = false;

					DataTable table = dataset.Tables[0];
					// Delete marks each fetched row. The deletions reach the server together with
					// the additions below, in one change set.
					foreach (DataRow row in table.Rows)
					{
						row.Delete();
					}

					foreach (DataRow selectedRow in selectedMembers.Rows)
					{
						string name = (string)selectedRow["MEMBER"];

						DataRow newRow = table.NewRow();

						// ToString turns a DBNull keyword into an empty string, so a DBNull
						// keyword counts as absent and the member name is stored instead.
						if (!string.IsNullOrEmpty(selectedRow["KEYWORD"].ToString()))
						{
							newRow["Name"] = selectedRow["KEYWORD"];
							newRow["IsKeyword"] = true;
						}
						else
						{
							newRow["Name"] = selectedRow["MEMBER"];
							newRow["IsKeyword"] = false;
						}
						// The hierarchy read from the first row is applied to every new row,
						// whatever each selected row holds.
						newRow["Hierarchy"] = hierarchy;
						newRow["Dimension"] = dimension;
						newRow["NumberOfLevels"] = selectedRow["NUM_LEVELS"];
						newRow["SkipLevels"] = selectedRow["SKIP_LEVELS"];
						newRow["IncludeBase"] = selectedRow["INCLUDE_BASE"];

						table.Rows.Add(newRow);
					}

					// GetChanges returns only the deleted and added rows. At least one row is
					// always added, because an empty selection has already thrown at Rows[0].
					_dwServerWrapper.UpdateDataset(dataset.GetChanges());
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(VBDimensionController_Localization.ErrorApplySelectedMembers + "; " + e.Message, e );
			}
		}

        #endregion

        #region Client-Server Request Formation and Decomposition Subsection
        // ********* Client-Server Request Formation Methods ********/
        public DataTable GetMembers(string connectionString, string schema, DataTable memberSet)
        {
            // Runs one query per selection row and appends all results to a single table. Members
            // reached by several rows appear once per row, because duplicates are not removed.
            DataTable returnSelectedMembers = GetEmptyMembersTable();
            foreach (DataRow row in memberSet.Rows)
            {
                string query = string.Empty;
                string member = row["MEMBER"].ToString();
                string keyword = row["KEYWORD"].ToString();
                
                // Rows with a keyword are skipped entirely: no query is built and no members are
                // added for them.
                if (string.IsNullOrEmpty(keyword))
                {
                    if (string.IsNullOrEmpty(member))
                    {
                        // This unboxes NUM_LEVELS as int, so the column must hold an Int32. A
                        // DBNull or another type throws here, outside the try, so the exception is
                        // not wrapped.
                        if ((int)row["NUM_LEVELS"] == -1)
                        {
                            member = row["HIERARCHY"].ToString();
                            query = string.Format("Select Dimension, UniqueName, Text, Parent, HasDescendants, Level, DataSrcDefinedWritable, DecisionDefinedWritable From Members where Dimension = [[ {0} ]] AND Hierarchy = [[ {1} ]]", row["DIMENSION"].ToString(), row["HIERARCHY"].ToString());
                        }
                        else
                        {
                            if ((int)row["NUM_LEVELS"] == 1)
                            {
                                // NUM_LEVELS 1 with no member selects the members at generation 0
                                // of the dimension's descendants, filtered to the row's hierarchy.
                                query = "SELECT Dimension, UniqueName, Text, Parent, HasDescendants, Level, DataSrcDefinedWritable, DecisionDefinedWritable FROM Members, [[ " + row["DIMENSION"].ToString() + " ]].Descendants Where Generation = [[ 0 ]] AND Hierarchy=[[ " + row["HIERARCHY"].ToString() + " ]]";
                            }
                            else
                            {
                                // Any other level count with an empty member is rejected, for
                                // example NUM_LEVELS 0. This exception is thrown outside the try,
                                // so it is not given the localized prefix.
                                throw new System.ApplicationException("Invalid selection table contents.");
                            }
                        }
                    }
                    else
                    {
                        // Example: NUM_LEVELS 2, SKIP_LEVELS 0 and INCLUDE_BASE true give
                        // SKIP_LEVELS, then "ChildrenWithAdoption", so the query ends in "[[
                        // member ]].ChildrenWithAdoption". An InvalidOperationException from the
                        // mapping is thrown here, unwrapped.
                        string filter = GetFilterStringForRow(row);
                        query = string.Format("Select Dimension, UniqueName, Text, Parent, Level, HasDescendants, DataSrcDefinedWritable, DecisionDefinedWritable From Members, [[ {0} ]].{1} ", member, filter);
                    }

                    try
                    {
                        // Each result row is copied into the members table. The GRAYED and
                        // NOT_SELECTABLE flags are computed per row from the current read-only
                        // mode.
                        DataTable resultMemberSet = _dwServerWrapper.GetDataset(query).Tables[0];
                        foreach (DataRow memberRow in resultMemberSet.Rows)
                        {
                            if (memberRow["Dimension"].ToString() != memberRow["UniqueName"].ToString()) // Skip the row of the dimension itself
                            {
                                DataRow memsel_data_row = returnSelectedMembers.NewRow();
                                memsel_data_row.BeginEdit();
                                memsel_data_row["MEMBER_UNIQUE_NAME"] = memberRow["UniqueName"];
                                memsel_data_row["MEMBER_CAPTION"] = memberRow["Text"];
                                memsel_data_row["PARENT_UNIQUE_NAME"] = memberRow["Parent"];
                                // CHILDREN_CARDINALITY is only a has-children flag. It is set to 1
                                // when descendants exist and is otherwise left null, not set to an
                                // actual child count.
                                if ((bool)memberRow["HasDescendants"])
                                {
                                    memsel_data_row["CHILDREN_CARDINALITY"] = 1;
                                }
                                memsel_data_row["DESCENDANT_EXTENT"] = memberRow["Level"];
                                // Both helpers cast the writability columns to bool, so those
                                // columns must be present and non-null in every result row.
                                memsel_data_row["GRAYED"] = GetMembersTableGrayedValue(memberRow);
                                memsel_data_row["NOT_SELECTABLE"] = GetMembersTableNotSelectableValue(memberRow);
                                memsel_data_row.EndEdit();
                                returnSelectedMembers.Rows.Add(memsel_data_row);
                            }
                        }
                    }
			        catch (Exception e)
			        {
				        throw new ApplicationException(VBDimensionController_Localization.ErrorGettingMembersFromService + "; " + e.Message, e );
			        }
                }
            }
            return returnSelectedMembers;
        }
		#endregion

		#region Private Methods
		// ********* Private Methods ********/
		private bool GetMembersTableGrayedValue(DataRow row)
		{
			switch (_memberSelectReadOnlyMode)
			{
				case MemberSelect.MemberSelectReadOnlyMode.UnrestrictedWithIndicator:
					return !(bool)row["DataSrcDefinedWritable"] || !(bool)row["DecisionDefinedWritable"];
				case MemberSelect.MemberSelectReadOnlyMode.UnrestrictedWithIndicatorByDatasourceOnly:
					return !((bool)row["DataSrcDefinedWritable"]);
				case MemberSelect.MemberSelectReadOnlyMode.RestrictedByDatasourceOnly:
					return !((bool)row["DataSrcDefinedWritable"]);
				default:
					return false;
			}
		}

		/// <summary>
		/// A member is unselectable only in RestrictedByDatasourceOnly when the datasource marks it
		/// read-only. In that mode GRAYED and NOT_SELECTABLE are therefore always equal.
		/// </summary>
		private bool GetMembersTableNotSelectableValue(DataRow row)
		{
			return (_memberSelectReadOnlyMode == MemberSelect.MemberSelectReadOnlyMode.RestrictedByDatasourceOnly && !((bool)row["DataSrcDefinedWritable"]));
		}

		/// <summary>
		/// The columns match those filled in GetMembers. CHILDREN_CARDINALITY is left nullable
		/// because it is set only for members with descendants.
		/// </summary>
		private DataTable GetEmptyMembersTable()
		{
			DataTable emptyReturnTable = new DataTable();

			emptyReturnTable.Columns.Add("MEMBER_UNIQUE_NAME", System.Type.GetType( "System.String" ) );
			emptyReturnTable.Columns.Add("MEMBER_CAPTION", System.Type.GetType( "System.String" ) );
			emptyReturnTable.Columns.Add("PARENT_UNIQUE_NAME", System.Type.GetType( "System.String" ) );
			emptyReturnTable.Columns.Add("CHILDREN_CARDINALITY", System.Type.GetType( "System.Int32" ) );
			emptyReturnTable.Columns.Add("GRAYED", System.Type.GetType( "System.Boolean" ) );
			emptyReturnTable.Columns.Add("NOT_SELECTABLE", System.Type.GetType( "System.Boolean" ) );
			emptyReturnTable.Columns.Add("DESCENDANT_EXTENT", System.Type.GetType( "System.Int32" ) );
			
			return emptyReturnTable;
		}

        /// <summary>
        /// Maps a row's NUM_LEVELS, SKIP_LEVELS and INCLUDE_BASE to a mode. A positive skip or more
        /// than one level is checked first, so NUM_LEVELS 3 with SKIP_LEVELS -1 gives a skip-levels
        /// mode. Otherwise SKIP_LEVELS 0 chooses by level count, -1 gives the leaf modes, -2 gives
        /// AtGeneration, and any other value throws.
        /// </summary>
        private DWSelectionMode GetDWSelectionMode(DataRow row)
        {
            if ((row["MEMBER"] == DBNull.Value) || (row["MEMBER"].ToString() == string.Empty))
            {
                // the selected member is DBNull or empty string,
                // meaning all members are selected, which is not supported
                throw new System.InvalidOperationException("Cannot support all members of dimension with new memsel.");
            }

            ///////  SKIP_LEVELS modes  /////////
            int numberOfLevels = (int)row["NUM_LEVELS"];
            // Both counts are unboxed as int and INCLUDE_BASE as bool. DBNull in any of them
            // throws InvalidCastException before any mode is chosen.
            int skipLevels     = (int)row["SKIP_LEVELS"];
            bool includeBase   = (bool)row["INCLUDE_BASE"];

            // DW_SEL_NONE stays when SKIP_LEVELS is 0 and NUM_LEVELS is not 0, 1 or -1, for
            // example -5. GetFilterStringForRow then returns "none".
            DWSelectionMode dwSelectionMode  = DWSelectionMode.DW_SEL_NONE;
            if ((skipLevels > 0) || (numberOfLevels > 1))
            {
                dwSelectionMode = includeBase ? DWSelectionMode.SKIP_LEVELS : DWSelectionMode.SKIP_LEVELS_NONPARENT;
                return dwSelectionMode;
            }

            ///////  rest of the anchor modes  /////////
            if (skipLevels == 0)
            {
                switch (numberOfLevels)
                {
                    case 0:
                        dwSelectionMode = DWSelectionMode.DW_SEL_BASE_MEMBER;
                        break;
                    case 1:
                        dwSelectionMode = includeBase 
                                            ? DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION_INCLUSIVE
                                            : DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION;
                        break;
                    case -1:
                        dwSelectionMode = includeBase
                                            ? DWSelectionMode.DW_SEL_DESCENDANTS_INCLUSIVE
                                            : DWSelectionMode.DW_SEL_DESCENDANTS;
                        break;
                }
            }
            else if (skipLevels == -1)
            {
                // For leaf selections, only INCLUDE_BASE matters and NUM_LEVELS is ignored.
                dwSelectionMode = includeBase 
                                  ? DWSelectionMode.DW_SEL_DESCENDANT_NONPARENT_INCLUSIVE 
                                  : DWSelectionMode.DW_SEL_DESCENDANTS_NONPARENT;
            }
            else if (skipLevels == -2)
            {
                // AtGeneration ignores both INCLUDE_BASE and NUM_LEVELS.
                dwSelectionMode = DWSelectionMode.DW_SEL_AT_GENERATION;
            }
            else
            {
                throw new System.InvalidOperationException("Invalid value for skipLevels, - " + skipLevels);
            }

            return dwSelectionMode;
        }

        /// <summary>
        /// Returns the relation name that GetMembers appends after the bracketed member. Both
        /// skip-level modes map to "ChildrenWithAdoption", so their actual level and skip counts do
        /// not reach the query.
        /// </summary>
        private string GetFilterStringForRow(DataRow row)
        {
            DWSelectionMode relationFunction = GetDWSelectionMode(row);  

            switch (relationFunction)
            {
                case DWSelectionMode.DW_SEL_BASE_MEMBER:
                    return "self";

                case DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION_INCLUSIVE:
                    return "ChildrenInclusive";

                case DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION:
                    return "ChildrenWithAdoption";

                case DWSelectionMode.DW_SEL_DESCENDANTS_INCLUSIVE:
                    return "DescendantsInclusive";

                case DWSelectionMode.DW_SEL_DESCENDANTS:
                    return "descendants";

                case DWSelectionMode.DW_SEL_DESCENDANT_NONPARENT_INCLUSIVE:
                    return "LeafsInclusive";

                case DWSelectionMode.DW_SEL_DESCENDANTS_NONPARENT:
                    return "Leafs";
                    
                case DWSelectionMode.DW_SEL_AT_GENERATION:
                    return "AtGeneration";
                    
                case DWSelectionMode.SKIP_LEVELS_NONPARENT:
                case DWSelectionMode.SKIP_LEVELS:
                    return "ChildrenWithAdoption";

                default:
                    // Reached only for DW_SEL_NONE among the values GetDWSelectionMode can return.
                    return "none";
            }
        }

        /// <summary>
        /// Reverses the mapping, from a stored RelationFunction code back to selection-table
        /// values. DW_SEL_DESCENDANTS_NONPARENT gives skip -1 and INCLUDE_BASE false, which
        /// GetDWSelectionMode maps back to the same mode. DW_SEL_ALL_MEMBERS gives levels -1 and
        /// false, which maps forward to DW_SEL_DESCENDANTS.
        /// </summary>
        private void GetSelectionTableValuesForRow(DataRow row, out int numLevels, out int skipLevels, out bool includeBase)
        {
            // The value is unboxed as int, so the column must hold an Int32, and then narrowed to
            // short to match the enum's underlying type. Codes with no name fall through the
            // switch and leave 0 and 0.
            DWSelectionMode relationFunction = (DWSelectionMode)(short)(int)row["RelationFunction"];

            includeBase = GetIncludeBase(relationFunction);

            // Zero levels and zero skip are the defaults for every code the switch does not list.
            numLevels = 0;
            skipLevels = 0;
            switch (relationFunction)
            {
                case DWSelectionMode.DW_SEL_NONE:
                case DWSelectionMode.DW_SEL_BASE_MEMBER:
                    break;
                case DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION_INCLUSIVE:
                case DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION:
                    numLevels = 1;
                    break;
                case DWSelectionMode.DW_SEL_DESCENDANTS_INCLUSIVE:
                case DWSelectionMode.DW_SEL_DESCENDANTS:
                case DWSelectionMode.DW_SEL_ALL_MEMBERS:
                    numLevels = -1;
                    break;
                case DWSelectionMode.DW_SEL_DESCENDANT_NONPARENT_INCLUSIVE:
                case DWSelectionMode.DW_SEL_DESCENDANTS_NONPARENT:
                    skipLevels = -1;
                    break;
                case DWSelectionMode.DW_SEL_AT_GENERATION:
                    skipLevels = -2;
                    break;
                case DWSelectionMode.SKIP_LEVELS_NONPARENT:
                case DWSelectionMode.SKIP_LEVELS:
                    // Only the skip-level modes take their counts from the row itself, which must
                    // hold Int32 values.
                    numLevels = (int)row["NumberOfLevels"];
                    skipLevels = (int)row["SkipLevels"];
                    break;
            }
        }

        /// <summary>
        /// Returns true for the inclusive variants, for SKIP_LEVELS, and for self, base, none and
        /// at-generation. All other codes return false, including SKIP_LEVELS_NONPARENT, which
        /// matches GetDWSelectionMode choosing SKIP_LEVELS only when INCLUDE_BASE is true.
        /// </summary>
        private bool GetIncludeBase(DWSelectionMode relationFunction)
        {
            switch (relationFunction)
            {
                case DWSelectionMode.DW_SEL_SELF:
                case DWSelectionMode.DW_SEL_NONE:
                case DWSelectionMode.DW_SEL_AT_GENERATION:
                case DWSelectionMode.DW_SEL_BASE_MEMBER:
                case DWSelectionMode.DW_SEL_CHILDREN_WITH_ADOPTION_INCLUSIVE:
                case DWSelectionMode.DW_SEL_DESCENDANTS_INCLUSIVE:
                case DWSelectionMode.DW_SEL_DESCENDANT_NONPARENT_INCLUSIVE:
                case DWSelectionMode.SKIP_LEVELS:
                    return true;
                default:
                    return false;
            }
        }

        #endregion
        #endregion
    }
}
