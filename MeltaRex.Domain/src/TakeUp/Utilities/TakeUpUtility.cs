/*
 * Removes from a list of file paths every path whose file name matches one of the exclude
 * wildcards in the session's user profile settings. Each wildcard is turned into an anchored
 * regex, and names are matched without regard to case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.TakeUp.Utilities
{
    public class TakeUpUtility
    {
        public static string[] FilterFilesByExludeFilter(SessionBase session, string[] files)
        {
            string[] takeupExcludes = Get_Take_Up_File_Exclude_Filter_List(session);

            // Result
            List<string> filteredTakeUpFiles = new List<string>(files);

            if (takeupExcludes != null)
            {
                // Filter out files that meet the exclusion criteria
                foreach (string exclusion in takeupExcludes)
                {
                    string regex = WildcardToRegex(exclusion);
                    // Only the file name is tested, so a pattern cannot match on folder names.
                    filteredTakeUpFiles.RemoveAll(val => Regex.IsMatch(Path.GetFileName(val), regex, RegexOptions.IgnoreCase));
                }
            }

            return filteredTakeUpFiles.ToArray();
        }

        public static string WildcardToRegex(string pattern)
        {
            // Example: "*.tmp" becomes "^.*\.tmp$", so "a.TMP" is removed but "a.tmp.bak" is kept.
            return "^" + Regex.Escape(pattern).
                        Replace(@"\*", ".*").
                                Replace(@"\?", ".") + "$";
        }

        public static string[] Get_Take_Up_File_Exclude_Filter_List(SessionBase _session)
        {
            // Splits on any character of SessionBase.Delimiter and drops empty entries, so an
            // empty setting gives no exclusions.
            List<string> result = new List<string>(_session.UserProfileSettings.Take_Up_File_Exclude_Filter.ToString().Split(SessionBase.Delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));

            return result.ToArray();
        }
    }
}
