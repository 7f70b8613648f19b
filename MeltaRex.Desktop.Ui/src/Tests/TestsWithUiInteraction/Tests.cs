/*
 * Builds a chain of three user-defined properties (two text, one date-time), gives each a value
 * and links the values into a relationship. It then deletes the relationship starting from the
 * date-time value. SetUp and TearDown reset the environment around each test. There are no
 * assertions, so the test passes as long as neither Execute call throws.
 */
namespace MeltaRex.Desktop.Ui.Tests.TestsWithUiInteraction
{
    using System.Collections.Generic;
    using Domain.PropTypes;
    using Domain.PropValues.Entities;
    using Domain.Relational;
    using NUnit.Framework;
    using Standard;
    using Context;
    using Domain;
    using Domain.Docs.Entities;
    using Managers;
    using NetTiers.Data;
    using Standard.FileCreator;
    using PropValueState = Domain.PropValueState;

    [TestFixture]
    class Tests
    {
        #region general setup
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
        #endregion

        #region Tests
        
        /// <summary>
        /// Checks that a relationship whose chain ends in a date-time property can be added and
        /// then deleted without an exception.
        /// </summary>
        [TestCase]
        public void TestDeletingWithDateTime()
       {            
            //setup
            QuickTests.TurnOnRelational();
            // Each property type is inserted with a wait for the cache update, so the types are in
            // the cache before they are chained.
            var propType1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var propType2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            var propType3 = QuickTests.InsertUserDefinedDateTimePropType_WithCacheUpdateWait("relational 3");

            var types = new List<PropType> { propType1, propType2, propType3 };
            // Joins the three types into one relational chain in the order listed.
            QuickTests.InsertChain(types);

            var Propvalue1 = QuickTests.InsertPropValue(propType1, "1");
            var Propvalue2 = QuickTests.InsertPropValue(propType2, "1");
            // The date-time value is passed as a string, like the text values.
            var Propvalue3 = QuickTests.InsertPropValue(propType3, "01/01/2010");

            //try and insert        
            var relationalInputLines = new List<RelationalInputLine>();

            // Every line uses Add mode, so the adder treats all three values as new parts of one
            // relationship.
            RelationalInputLine item1 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.PropValueState.RowMode.Add, Propvalue1);
            relationalInputLines.Add(item1);

            RelationalInputLine item2 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.PropValueState.RowMode.Add, Propvalue2);
            relationalInputLines.Add(item2);

            RelationalInputLine item3 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.PropValueState.RowMode.Add, Propvalue3);
            relationalInputLines.Add(item3);

            // The second argument is null, and the event source is CONTROL_LEAVE.
            var relationalInputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, null, relationalInputLines, RelationalEventSourceEnum.CONTROL_LEAVE);
            RelationshipAdder relationshipAdder = new RelationshipAdder(DesktopContextBase.CurrentSession, relationalInputArgs);
            relationshipAdder.Execute();

            // Each value is wrapped as an IoItemIndexValue, the form the deleter takes for both
            // its target and its full list.
            var linkingInfo1 = new IoItemIndexValue(Propvalue1);
            var linkingInfo2 = new IoItemIndexValue(Propvalue2);
            var linkingInfo3 = new IoItemIndexValue(Propvalue3);

            //try and delete
            var linkingInfos = new List<IoItemIndexValue> { linkingInfo1, linkingInfo2, linkingInfo3 };
            // The deleter gets the date-time value as the item to delete and all three values as
            // the linked set.
            RelationshipDeleter relationshipDeleter = new RelationshipDeleter(DesktopContextBase.CurrentSession, linkingInfo3, linkingInfos);
            relationshipDeleter.Execute();
            
        }
        #endregion
    }
}
