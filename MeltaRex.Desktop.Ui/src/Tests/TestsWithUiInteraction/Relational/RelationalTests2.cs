/*
 * Exercises relational property handling through the QuickTests helpers and the relational
 * resolver, adder and deleter classes. Each test switches relational mode on, creates user-defined
 * property types with the cache-wait helpers and passes them to InsertChain. Then it drives
 * RelationalBestMatchedResolver, RelationshipAdder or RelationshipDeleter, or stops after setup.
 * Resolver tests describe the form's state as RelationalInputLine rows wrapped in
 * RelationalInputArgs. They read the outcome from Result after Execute. QuickTests setup and
 * teardown wrap each test.
 */
using NUnit.Framework;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.PropValues.Entities;
using ZendaRex.Helper.Extensions;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.Security;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using log4net;


using System.Collections.Generic;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Tests.TestsWithUiInteraction.Relational
{
    [TestFixture]
    class RelationalTests2 
    {

        [SetUp]
        public void SetUp()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void SaveRelationalWhenAddDocs()
        {
            // Relational mode is switched on before any property type is created, and every test
            // in this fixture starts the same way.
            QuickTests.TurnOnRelational();

            var textProp0 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var textProp1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            var testProp2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 3");

            // The types are handed to InsertChain in this order, and the input lines below follow
            // the same order.
            var list = new List<PropType> { textProp0, textProp1, testProp2 };

            QuickTests.InsertChain(list);

            // Unlike TestResolving, these values are only created, not inserted on their own, and
            // are handed to the document insert below.
            var value1 = QuickTests.CreatePropValueAndType("1", textProp0);
            var value2 = QuickTests.CreatePropValueAndType("1", textProp1);
            var value3 = QuickTests.CreatePropValueAndType("1", testProp2);

            const int docType = 19;

            List<PropValueAndType> list2 = new ZendaRexList<PropValueAndType>();
            list2.Add(value1);
            list2.Add(value2);
            list2.Add(value3);

            var doc = QuickTests.InsertTestPdf(docType, list2);

            // Three values were passed in, yet the test expects the document to report four
            // user-defined values.
            Assert.IsTrue(doc.PropValueAndTypeUserDefined.Count == 4);

            // The first two lines are in View mode with text "1" and the ids of the values above.
            // The third is an Add line with empty text and no value id, left for the resolver to
            // fill.
            var input1 = new RelationalInputLine(PropValueState.RowMode.View, "1", value1.Value_ID, textProp0, textProp0.Type_ID, null);
            var input2 = new RelationalInputLine(PropValueState.RowMode.View, "1", value2.Value_ID, textProp1, textProp1.Type_ID, null);
            var input3 = new RelationalInputLine(PropValueState.RowMode.Add, string.Empty, null, testProp2, testProp2.Type_ID, null);

            var list3 = new ZendaRexList<RelationalInputLine>()
                            {
                                input1,
                                input2,
                                input3
                            };

            // The arguments give textProp0's type id as the source of the change and mark the
            // event as a text change.
            var inputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, textProp0.Type_ID, list3, RelationalEventSourceEnum.TEXT_CHANGED);

            var bestMatch = new RelationalBestMatchedResolver(inputArgs);

            // Result is only read after Execute has run.
            bestMatch.Execute();

            // Worked case: inputs "1", "1" and an empty Add line are expected to give three
            // matched values, all displayed as "1", so the empty third line is resolved from the
            // other two.
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues[0].DisplayName == "1");
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues[1].DisplayName == "1");
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues[2].DisplayName == "1");
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues.Count == 3);
        }

        [TestCase]
        public void TestResolving()
        {
            QuickTests.TurnOnRelational();

            var textProp0 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var textProp1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            var testProp2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 3");

            var list = new List<PropType> { textProp0, textProp1, testProp2 };

            QuickTests.InsertChain(list);

            // A second chain of two types exists alongside the first, while every input line below
            // refers only to types of the first chain.
            var textProp3 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 4");
            var textProp4 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 5");
    
            var list2 = new List<PropType> { textProp3, textProp4 };
            QuickTests.InsertChain(list2);

            // These values are inserted directly rather than through a document, then passed
            // together to InsertPropValuesRelationship.
            var value1 = QuickTests.InsertPropValue(textProp0, "1");
            var value2 = QuickTests.InsertPropValue(textProp1, "1");
            var value3 = QuickTests.InsertPropValue(testProp2, "1");

            var list3 = new List<PropValueAndType>()
                            {
                                value1,
                                value2,
                                value3
                            };

            QuickTests.InsertPropValuesRelationship(list3);

            var doc = DocAddTests.AddTestDoc();

            // The input lines and expected results match SaveRelationalWhenAddDocs. Only the way
            // the related values were stored differs.
            var input1 = new RelationalInputLine(PropValueState.RowMode.View, "1", value1.Value_ID, textProp0, textProp0.Type_ID, null);
            var input2 = new RelationalInputLine(PropValueState.RowMode.View, "1", value2.Value_ID, textProp1, textProp1.Type_ID, null);
            var input3 = new RelationalInputLine(PropValueState.RowMode.Add, string.Empty, null, testProp2, testProp2.Type_ID, null);

            var list4 = new ZendaRexList<RelationalInputLine>()
                            {
                                input1,
                                input2,
                                input3
                            };

            var inputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, textProp0.Type_ID, list4, RelationalEventSourceEnum.TEXT_CHANGED);

            var bestMatch = new RelationalBestMatchedResolver(inputArgs);

            bestMatch.Execute();

            Assert.IsTrue(bestMatch.Result.FirstMatchedValues[0].DisplayName == "1");
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues[1].DisplayName == "1");
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues[2].DisplayName == "1");
            Assert.IsTrue(bestMatch.Result.FirstMatchedValues.Count == 3);

        }

        [TestCase]
        public void TestRelational()
        {
            QuickTests.TurnOnRelational();

            var textProp0 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var textProp1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            var testProp2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 3");

            var list = new List<PropType> { textProp0, textProp1, testProp2 };

            // This test has no assertions and passes as long as building both chains raises no
            // exception.
            QuickTests.InsertChain(list);

            var textProp3 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 4");
            var textProp4 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 5");
    
            var list2 = new List<PropType> { textProp3, textProp4 };
            QuickTests.InsertChain(list2);
        }

        [TestCase]
        public void TestRelationalMultiIndexesForDesktopIndexControls()
        {
            QuickTests.TurnOnRelational();

            var textProp0 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var textProp1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            var testProp2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 3");

            var list = new List<PropType> { textProp0, textProp1, testProp2 };

            QuickTests.InsertChain(list);

            var textProp3 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 4");
            var textProp4 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 5");

            var list2 = new List<PropType> { textProp3, textProp4 };
            QuickTests.InsertChain(list2);

            // No assertion follows. The test passes if adding the test document with both chains
            // in place raises no exception.
            var doc = DocAddTests.AddTestDoc();

        }


        [TestCase]
        public void TestDeletingWithDateTime()
        {
            QuickTests.TurnOnRelational();

            var textProp0 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var textProp1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            // The last type in this chain is a date-time type, so the chain mixes text and date
            // values.
            var testProp2 = QuickTests.InsertUserDefinedDateTimePropType_WithCacheUpdateWait("relational 3");

            List<PropType> list = new List<PropType>() { textProp0, textProp1,  testProp2 };

            QuickTests.InsertChain(list);

            var value1 = QuickTests.InsertPropValue(textProp0, "1");
            var value2 = QuickTests.InsertPropValue(textProp1, "1");
            // The date value is given as text, the same way the text values are.
            var value3 = QuickTests.InsertPropValue(testProp2, "01/01/2010");

            List<RelationalInputLine> lineList = new List<RelationalInputLine>();

            // These lines use the constructor that takes the session and a stored value, all in
            // Add mode. The resolver tests pass text and ids explicitly instead.
            var line1 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.RowMode.Add, value1);
            lineList.Add(line1);

            var line2 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.RowMode.Add, value2);
            lineList.Add(line2);

            var line3 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.RowMode.Add, value3);
            lineList.Add(line3);

            // No source type id is given here, and the event is marked as a properties save rather
            // than a text change.
            var relateArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, null, lineList, RelationalEventSourceEnum.SAVE_PROPERTIES);

            var adder = new RelationshipAdder(DesktopContextBase.CurrentSession, relateArgs);

            // Adding runs first, so deletion works on values the adder has just processed.
            adder.Execute();

            var delete1 = new IoItemIndexValue(value1);
            var delete2 = new IoItemIndexValue(value2);
            var delete3 = new IoItemIndexValue(value3);

            var deleteList = new List<IoItemIndexValue>() { delete1, delete2, delete3 };

            // The deleter receives the date-time value as its second argument and all three values
            // as the list. The test passes if both Execute calls raise no exception.
            var deleter = new RelationshipDeleter(DesktopContextBase.CurrentSession, delete3, deleteList);

            deleter.Execute();


        }
    }
}
