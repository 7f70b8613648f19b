/*
 * Finds the relationship groups that hold every value currently in the relational input. It also
 * loads the values of one of those groups, which can then prefill the other fields. Execute builds
 * a single SQL batch that fills a temp table with candidate groups and returns two result sets:
 * first all group ids, then the values of the top group. These are copied into a
 * RelationalBestMatchedGroups. Nothing is queried if the focused value is missing, if its display
 * name is blank, or if there are no value ids.
 */
using System.Data;
using System.Text;
using ZendaRex.Helper.Conversion;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.Domain.Relational
{
    public class RelationalBestMatchedResolver
    {
        private readonly RelationalInputArgs _relationalInputData;
        /// <summary>
        /// Result is created empty, so an early return from Execute leaves callers with empty lists
        /// rather than null.
        /// </summary>
        public RelationalBestMatchedGroups Result = new RelationalBestMatchedGroups();
        public RelationalBestMatchedResolver(RelationalInputArgs relationalInputData)
        {
            _relationalInputData = relationalInputData;
        }

        public void Execute()
        {
            // A separate local is filled and assigned to Result only after both result sets have
            // been read.
            var result = new RelationalBestMatchedGroups();
            if (_relationalInputData.GetFocusedValue() == null
                || string.IsNullOrWhiteSpace(_relationalInputData.GetFocusedValue().DisplayName))
            {
                return;
            }
            // With no value ids, the IN list and HAVING count below would have nothing to match,
            // so the method returns early.
            if (_relationalInputData.GetAllValueIds().Count == 0)
            {
                return;
            }

            var sBuilder = new StringBuilder();

            sBuilder.AppendLine("--PUT THIS IN PAGEDINDEXSEARCHMANAGER");
            sBuilder.AppendLine("CREATE TABLE #Results");
            sBuilder.AppendLine("(");
            sBuilder.AppendLine("Id int identity PRIMARY KEY");
            sBuilder.AppendLine(",GroupId int");
            sBuilder.AppendLine(",ValueIdCount int ");
            sBuilder.AppendLine(")");
            sBuilder.AppendLine("INSERT INTO #Results");
            sBuilder.AppendLine("--THIS METHOD IS DIFFERENT TO GETTING DROPDOWN LIST OPERATION (SUPER PROPERTY SEARCH) AS IS NOT EXACT AMOUNT OF FILTERS + TYPE");
            sBuilder.AppendLine("-- IT GETS GROUPS THAT MATCH A COUPLE OF TYPES IN RELATIONSHIP AND MORE");
            sBuilder.AppendLine("SELECT b.[GroupId],(count(distinct[ValueId])) as ValueIdCount -- 2 PARTS TO PROCESS IN HERE");
            sBuilder.AppendLine("FROM");
            sBuilder.AppendLine("(");
            sBuilder.AppendLine("--1.SELECTED INDEXES THAT ARE IN RELATIONSHIP");
            sBuilder.AppendLine("");
            sBuilder.AppendLine("SELECT[GroupId]--, count([ValueId])--, ValueId, TypeId FROM[Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
            sBuilder.AppendLine("FROM[Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
            sBuilder.AppendLine("dptd");
            sBuilder.AppendLine("WHERE");
            sBuilder.AppendLine(" -- MANDATORY FIELDS");
            // The value ids are spliced straight into the SQL text as an IN list.
            sBuilder.AppendLine("   [ValueId] in (" + _relationalInputData.GetAllValuesAsValueIdsAndTextWithSeperatedByComma() + ")");
            sBuilder.AppendLine("GROUP BY[GroupId]");
            // Requiring the distinct count to equal the number of ids keeps only groups that
            // contain all of them. For example, with ids 10, 11 and 12, a group holding only 10
            // and 12 counts 2 and is dropped.
            sBuilder.AppendLine("having count(distinct[ValueId]) = " + _relationalInputData.GetAllValueIds().Count + " -- NUMBER OF MANDATORY FIELDS");
            sBuilder.AppendLine(" )a");
            sBuilder.AppendLine("INNER JOIN");
            sBuilder.AppendLine("(");
            sBuilder.AppendLine("-- 2. EMPTY TYPES THAT ARE IN RELATIONSHIP");
            sBuilder.AppendLine("SELECT[GroupId]--, count([ValueId])--, ValueId, TypeId FROM[Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
            sBuilder.AppendLine("FROM[Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
            sBuilder.AppendLine("WHERE");
            sBuilder.AppendLine("-- EMPTY PROP TYPES IN RELATIONSHIP");
            // The second derived table keeps groups that have any row whose TypeId belongs to the
            // relationship. The inner join on a then limits the groups to those found by both
            // parts.
            sBuilder.AppendLine("TypeId in (" + _relationalInputData.GetAllPropTypesInRelationshipAsTypeIdsAndTextWithSeperatedByComma() + ")");
            sBuilder.AppendLine(")b");
            sBuilder.AppendLine("ON a.groupid = b.groupid");
            // Joining the whole table again as c means ValueIdCount counts every distinct value in
            // the group, not just the input values. Ordering by that count descending fills
            // #Results starting from the fullest groups.
            sBuilder.AppendLine("INNER JOIN[Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
            sBuilder.AppendLine(" c");
            sBuilder.AppendLine("ON b.groupid = c.groupid");
            sBuilder.AppendLine("GROUP BY b.[GroupId]");
            sBuilder.AppendLine("order by ValueIdCount DESC");
            sBuilder.AppendLine("-- RETURN ALL POSSIBLE GROUPS");
            // This first SELECT becomes dataset.Tables[0]. The CREATE and INSERT statements return
            // no result sets.
            sBuilder.AppendLine("SELECT[GroupId]");
            sBuilder.AppendLine("FROM #Results");
            sBuilder.AppendLine("-- RETURN FIRST GROUP OF VALUES");
            // This second SELECT becomes dataset.Tables[1]. It returns each value of the chosen
            // group with its type, date, tooltip, grade and group id, using outer joins so that
            // values without a date, tooltip or grade are still listed.
            sBuilder.AppendLine("SELECT");
            sBuilder.AppendLine("dpv.Property_Value_ID, dpv.Property_Value_Display_Name, dpv.Property_Type_ID, dpvdt.Property_Value_DateTime, tt.ToolTip, Grade, r.GroupId");
            sBuilder.AppendLine("FROM");
            // TOP 1 takes a single group from #Results, which was filled in descending
            // ValueIdCount order.
            sBuilder.AppendLine("(SELECT TOP 1 #Results.GroupId FROM #Results) r");
            sBuilder.AppendLine("inner join [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] dptr");
            sBuilder.AppendLine("ON  r.GroupId = dptr.groupId");
            sBuilder.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV");
            sBuilder.AppendLine("on dptr.ValueId = dpv.Property_Value_ID");
            sBuilder.AppendLine("left outer join[Document].[Document_Property_Value_Data_Type] dpvdt");
            sBuilder.AppendLine("on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            sBuilder.AppendLine("left outer join[Document].[Document_Property_Value_ToolTip] tt");
            sBuilder.AppendLine("on dpv.Property_Value_ID = tt.Property_Value_ID");
            sBuilder.AppendLine("left outer join[Document].Document_Property_Value_Grade dpvg");
            sBuilder.AppendLine("on dpv.Property_Value_ID = dpvg.PropertyValueID");
            // The temp table is dropped in the same batch, so one connection runs the whole
            // script.
            sBuilder.AppendLine("DROP TABLE #Results");
            var sql = sBuilder.ToString();

            var dataset = DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql);
            // The table indexes follow the order of the two SELECTs above. Swapping those
            // statements would swap what these two lines read.
            var matchedValues = IoItemIndexValue.GetListFromDataTableWithGroupId(dataset.Tables[1]);
            var matchedGroupIds = ConversionHelper.GetIntListFromDataTable(dataset.Tables[0]);
            result.FirstMatchedValues = matchedValues;
            result.MatchedGroupIds = matchedGroupIds;
            Result = result;
        }
    }
}
