/*
 * Turns the option's delimited string value into an ordered list of key/value pairs by reading
 * alternate tokens as key, then value.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock
{
    internal class MappingListClass : ActionOptionClass
    {
        internal MappingListClass(string value, WorkflowActionOptionEnumList optionEnum) : base(value, optionEnum)
        {
        }

        internal List<KeyValuePair<string, string>> GetMappingList()
        {
            var mappingList = new List<KeyValuePair<string, string>>();
            // Each character of SessionBase.Delimiter splits the text, and empty tokens between
            // adjacent separators are dropped before pairing.
            var fieldMappings = Value.Split(SessionBase.Delimiter.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

            if (fieldMappings.Length == 0) return mappingList;

            // Tokens pair as 0/1, 2/3 and so on, so a trailing odd token is skipped; five tokens
            // yield two pairs.
            for (int mappings = 0; mappings + 1 < fieldMappings.Length; mappings += 2)
                mappingList.Add(new KeyValuePair<string, string>(fieldMappings[mappings], fieldMappings[mappings + 1]));

            return mappingList;
        }
    }
}
