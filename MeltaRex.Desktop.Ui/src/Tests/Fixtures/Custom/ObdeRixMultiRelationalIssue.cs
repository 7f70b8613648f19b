/*
 * Regression test for relational best-match resolution when a document has more than one
 * relational chain. It creates two chains of text property types: types 1–3 and types 4–5. It
 * stores the value "1" for each type in the first chain and links those values with
 * RelationshipAdder. It then feeds RelationalBestMatchedResolver a set of lines in which types 1
 * and 2 carry the value "1" and type 3 is blank. Finally it checks which value ids come back as
 * the first match.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain;
using MeltaRex.Domain.PropValues.Entities;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Relational;
using PropValueState = MeltaRex.Domain.PropValueState;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom
{
    [TestFixture]
    class ObdeRixMultiRelationalIssue
    {
        [TestCase]
        public static void Create() 
        {
            //create relational
            QuickTests.SetupTest();
            // Relational mode must be on before the chains and relationships below are inserted.
            QuickTests.TurnOnRelational();
            //create property types
            MeltaRex.Domain.PropTypes.PropType type1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            MeltaRex.Domain.PropTypes.PropType type2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            MeltaRex.Domain.PropTypes.PropType type3 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 3");
            List<MeltaRex.Domain.PropTypes.PropType> propTypes = new List<MeltaRex.Domain.PropTypes.PropType>() { type1, type2, type3 };
            // The three types are chained in list order: type1, type2, type3.
            QuickTests.InsertChain(propTypes);

            MeltaRex.Domain.PropTypes.PropType type4 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 4");
            MeltaRex.Domain.PropTypes.PropType type5 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 5");
            List<MeltaRex.Domain.PropTypes.PropType> propTypes2 = new List<MeltaRex.Domain.PropTypes.PropType>() { type4, type5 };
            // A second, independent two-type chain, so the database holds more than one relational
            // chain when the resolver runs.
            QuickTests.InsertChain(propTypes2);
            //create chains
            MeltaRex.Domain.PropValues.Entities.PropValueAndType propValue1Type1 = QuickTests.InsertPropValue(type1, "1");
            MeltaRex.Domain.PropValues.Entities.PropValueAndType propValue1Type2 = QuickTests.InsertPropValue(type2, "1");
            MeltaRex.Domain.PropValues.Entities.PropValueAndType propValue1Type3 = QuickTests.InsertPropValue(type3, "1");

            List<RelationalInputLine> inputLines = new List<RelationalInputLine>();
            // These lines use View mode with full PropValueAndType objects and carry no pending
            // edits. They describe existing values whose links RelationshipAdder creates.
            RelationalInputLine inputLine1 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.PropValueState.RowMode.View, propValue1Type1);
            inputLines.Add(inputLine1);
            RelationalInputLine inputLine2 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.PropValueState.RowMode.View, propValue1Type2);
            inputLines.Add(inputLine2);
            RelationalInputLine inputLine3 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.PropValueState.RowMode.View, propValue1Type3);
            inputLines.Add(inputLine3);
            RelationalInputArgs inputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, null, inputLines, RelationalEventSourceEnum.BUILD_RELATIONSHIPS);
            RelationshipAdder adder = new RelationshipAdder(DesktopContextBase.CurrentSession, inputArgs);
            // Links the three "1" values across type1 → type2 → type3, so type3 becomes resolvable
            // from the first two.
            adder.Execute();
            //insert doc
            MeltaRex.Domain.Docs.Entities.Doc doc = DocAddTests.AddTestDoc();
            //create property values for doc
            
            RelationalInputLine docInputLine1 = new RelationalInputLine(PropValueState.PropValueState.RowMode.Add, "1", propValue1Type1.Value_ID, type1, type1.Type_ID, null);
            // Types 1 and 2 are given in Add mode with the text "1" and the value ids from the
            // stored rows.
            RelationalInputLine docInputLine2 = new RelationalInputLine(PropValueState.PropValueState.RowMode.Add, "1", propValue1Type2.Value_ID, type2, type2.Type_ID, null);
            // Type 3 has View mode, an empty string and a null value id. It is the one line the
            // resolver has to fill from the relationship.
            RelationalInputLine docInputLine3 = new RelationalInputLine(PropValueState.PropValueState.RowMode.View, "", null, type3, type3.Type_ID, null);
            List<RelationalInputLine> docInputLines = new ZendaRexList<RelationalInputLine>() { docInputLine1, docInputLine2, docInputLine3 };
            var docInputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, type1.Type_ID, docInputLines, RelationalEventSourceEnum.BUILD_RELATIONSHIPS);

            var docBestMatched = new RelationalBestMatchedResolver(docInputArgs);
            docBestMatched.Execute();
            var result = docBestMatched.Result;
            // The three positional ids are checked before the count. A result with fewer entries
            // therefore fails here with an index error rather than at the count assertion.
            Assert.IsTrue(result.FirstMatchedValues[0].ValueId == 3);
            Assert.IsTrue(result.FirstMatchedValues[1].ValueId == 4);
            Assert.IsTrue(result.FirstMatchedValues[2].ValueId == 5);
            Assert.IsTrue(result.FirstMatchedValues.Count == 3);

            //reset relational
            QuickTests.TearDownTest();
        }
    }
}
