/*
 * Loads the database with a large volume of data through the QuickTests helpers, so the
 * application can be exercised at scale. NUnit runs the fixture in a single-threaded apartment,
 * and QuickTests setup and teardown calls wrap each test. CreateBigData builds in dependency
 * order: a small status and date set, then groups, then users joined to every group, then text and
 * date property types, then value pools for each type, and finally documents that carry one value
 * for every generated type. The instance fields set every volume.
 */
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using System;
using log4net;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.Licensing;
using ZendaRex.Helper.Extensions;
using ZendaRex.Helper.List;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Tests.StressTests
{
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    class StressTestFixture
    {        
  
        /// <summary>
        /// Each user is joined to every group, so these two fields give 300 × 100 = 30,000
        /// user-group rows.
        /// </summary>
        int numberOfUsers = 300;
        int numberOfGroups = 100;

        int numberOfTextTypes = 30;
        int numberOfDateTypes = 5;

        /// <summary>
        /// Each document carries one value per text type and per date type, so 1,000,000 documents
        /// hold 1,000,000 × (30 + 5) = 35,000,000 values.
        /// </summary>
        int numberOfDocs = 1000000;
        /// <summary>
        /// The pools hold 30 × 100,000 = 3,000,000 text values and 5 × 1,000 = 5,000 date values.
        /// </summary>
        int numberOfValuesPerTextType = 100000;
        int numberOfValuesPerDateType = 1000;

        int numberOfRelationshipsPerType = 100000;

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

        [Test]
        public void CreateBigData()
        {
            this.CreateAdditionalSmallData();

            // create the groups
            for (int i = 1; i <= numberOfGroups; i++)
            {
                QuickTests.InsertGroup(i.ToString(), i.ToString());
            }

            // users
            for (int i = 1; i <= numberOfUsers; i++)
            {
                var user = QuickTests.InsertUser("user" + i.ToString(), i.ToString(), i.ToString());

                // The group is looked up by the same string it was created with, so the group loop
                // above has to run before this one.
                for (int j = 1; j <= numberOfGroups; j++)
                {
                    var group = QuickTests.GetGroup(j.ToString());

                    QuickTests.InsertUserGroup(user.User_ID, group.Group_ID);
                }
            }

            List<PropType> textList = new ZendaRexList<PropType>();
            List<PropType> dateList = new ZendaRexList<PropType>();
 
            // text
            for (int i = 0; i < numberOfTextTypes; i++)
            {
                textList.Add(QuickTests.InsertPropType("TEXT " + i.ToString(), "TEXT " + i.ToString(), PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined));
            }

            // date
            for (int i = 0; i < numberOfDateTypes; i++)
            {
                dateList.Add(QuickTests.InsertPropType("DATE " + i.ToString(), "DATE " + i.ToString(), PropType.PropertyDataTypeEnum.DATETIME, PropType.EnumPropertyCategory.UserDefined));
            }


            foreach (var type in textList)
            {
                // Pooled text values are the strings "0" to "99999". Documents numbered below
                // 100,000 get text equal to one of these strings, and later documents get strings
                // outside the pool.
                for (int i = 0; i < numberOfValuesPerTextType; i++)
                {
                    QuickTests.InsertPropValue(type, i.ToString());
                }
            }

            foreach (var type in dateList)
            {
                for (int i = 0; i < numberOfValuesPerDateType; i++)
                {
                    QuickTests.InsertPropValue(type, DateTime.Now.UniversialDateTimeExtension());
                }
            }


            // docs
            for (int i = 0; i < numberOfDocs; i++)
            {
                var list = new ZendaRexList<PropValueAndType>();

                foreach (var type in textList)
                {
                    list.Add(PropValueUtility.CreateNewPropValueAndType(DesktopContextBase.CurrentSession, type, i.ToString()));
                }

                foreach (var type in dateList)
                {
                    list.Add(PropValueUtility.CreateNewPropValueAndType(DesktopContextBase.CurrentSession, type, DateTime.Now.UniversialDateTimeExtension(), DateTime.Now));
                }

                // Every document is inserted with the same document type argument and a fresh list
                // holding 35 values.
                QuickTests.InsertTestPdf(19, list);
            }
        }

        private void CreateAdditionalSmallData()
        {
            var statusType = QuickTests.InsertPropType("Status", "Status", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            QuickTests.InsertPropValue(statusType, "Unprocssed");
            QuickTests.InsertPropValue(statusType, "Processed");
            QuickTests.InsertPropValue(statusType, "Incomplete");

            var dateType = QuickTests.InsertPropType("Date to Complete", "Date to Complete", PropType.PropertyDataTypeEnum.DATETIME, PropType.EnumPropertyCategory.UserDefined);
            QuickTests.InsertPropValue(dateType, DateTime.Now.AddDays(-1).UniversialDateTimeExtension());
            QuickTests.InsertPropValue(dateType, DateTime.Now.AddDays(-2).UniversialDateTimeExtension());
            QuickTests.InsertPropValue(dateType, DateTime.Now.AddDays(-3).UniversialDateTimeExtension());
        }
    }
}
