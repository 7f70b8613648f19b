/*
 * Checks how workflow property types are created, and how user-list and group-list property types
 * get their values from the current users and groups. Each test runs QuickTests setup and teardown
 * inside its own body and inserts types with InsertPropType_WithWait. It then reads values through
 * SearchTests.SearchPagedIndexGroup or QuickTests.GetPropValues. The user tests expect the display
 * value to be built from first and last name and to follow later inserts and renames.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.UserGroup.Entities;
using NUnit.Framework;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Desktop.Ui.Tests.Standard.DocSearch;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Workflows
{
    [TestFixture]
    internal class CreateStandardWorkflowPropValuesTests
    {
        [TestCase]
        public void CreateStandardWorkflowPropValues()
        {
            // The fixture has no SetUp or TearDown methods, so setup is called here and teardown
            // at the end of the body.
            QuickTests.SetupTest();

            // A TEXT Status type in the Workflow category gets seven fixed values. The test has no
            // assertions and passes if every insert succeeds.
            var statusPropType = QuickTests.InsertPropType_WithWait(
                "Status", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.Workflow);
            QuickTests.InsertPropValueAndType("Received", statusPropType);
            QuickTests.InsertPropValueAndType("Assigned", statusPropType);
            QuickTests.InsertPropValueAndType("Pending approval", statusPropType);
            QuickTests.InsertPropValueAndType("Matched to purchase order", statusPropType);
            QuickTests.InsertPropValueAndType("Approved", statusPropType);
            QuickTests.InsertPropValueAndType("Exported to Accounting system", statusPropType);
            QuickTests.InsertPropValueAndType("Reject", statusPropType);

            // These three types take their values from the user and group lists, so no values are
            // inserted for them here.
            var assignedBy = QuickTests.InsertPropType_WithWait(
                "Assigned by", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            var assignedToUser = QuickTests.InsertPropType_WithWait(
                "Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            var assignedToGroup = QuickTests.InsertPropType_WithWait(
                "Assigned to group", PropType.PropertyDataTypeEnum.GROUP_LIST, PropType.EnumPropertyCategory.Workflow);
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void GetUserInfoPropValues2()
        {
            QuickTests.SetupTest();

            var assignedToUser = QuickTests.InsertPropType_WithWait(
                "Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            // With no users added by this test, the search is expected to return exactly one
            // entry, the display name "office".
            var pagedIndexGroup =
                SearchTests.SearchPagedIndexGroup(assignedToUser);
            Assert.IsTrue(((PropValue)pagedIndexGroup.IndexValueList[0]).Value_Display_Name == "office" );
            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 1);
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void GetUserInfoPropValues()
        {
            //Add user under office with Display Name is UserLoginName
            QuickTests.SetupTest();


            // Inserting this user gives a second entry. Its display value is the first and last
            // name joined by a space, "Alex Morgan", not the login name "sampleUser".
            var user = QuickTests.InsertUser("sampleUser","Alex","Morgan");

            var assignedToUser = QuickTests.InsertPropType_WithWait(
                "Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            var pagedIndexGroup =
                SearchTests.SearchPagedIndexGroup(assignedToUser);
            Assert.IsTrue(((PropValue)pagedIndexGroup.IndexValueList[1]).Value_Display_Name == "Alex Morgan");
            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 2);
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void GetUserInfoPropValues3()
        {
            //Add user under office with Display Name is UserLoginName
            QuickTests.SetupTest();


            

            var assignedToUser = QuickTests.InsertPropType_WithWait(
                "Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            // Here the user is inserted after the property type, yet the search still lists the
            // user at position 1. So user-list values reflect users added later.
            var user = QuickTests.InsertUser("sampleUser", "Alex", "Morgan");
            var pagedIndexGroup =
                SearchTests.SearchPagedIndexGroup(assignedToUser );
            Assert.IsTrue(((PropValue)pagedIndexGroup.IndexValueList[1]).Value_Display_Name == "Alex Morgan");
            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 2);
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void GetUserInfoPropValuesLikeIndexLinesDoIt()
        {
            //Adds user DB under office Display Name is UserLogin Name
            // Then changes FirstName to DAVID, then peforms a PropValues search to refresh value_Display_Name
            //then check firstname, the concatenated firstname and lastname are correct
            QuickTests.SetupTest();

            
            var user = QuickTests.InsertUser("sampleUser", "Alex", "Morgan");

            var assignedToUser = QuickTests.InsertPropType_WithWait(
                "Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            var blUserManager =
                new BLUserManager(DesktopContextBase.CurrentSession);
            // The user is re-read from the database and has its first name changed and saved
            // before the search runs.
            UserInfo userInfo = blUserManager.Read_User_Info_ByLogin_FromDb("sampleUser");
            userInfo.First_Name = "DAVID";
            blUserManager.Update_User_Info(userInfo, false);
            var pagedIndexGroup =
                SearchTests.SearchPagedIndexGroup( assignedToUser);
            // The display value must be rebuilt from the updated record: first name "DAVID" plus
            // last name "Morgan".
            Assert.IsTrue(((PropValue)pagedIndexGroup.IndexValueList[1]).Value_Display_Name == "DAVID Morgan");
            Assert.IsTrue(pagedIndexGroup.TotalNoOfIndexes == 2);
            
            QuickTests.TearDownTest();
            
        }

        [TestCase]
        public void CheckUserListPropTypeAfteChangeUserName()
        {
            //Adds user DB under office Display Name is UserLogin Name
            // Then changes FirstName to DAVID, 
            //then check firstname, the concatenated firstname and lastname are correct
            QuickTests.SetupTest();

            var user = QuickTests.InsertUser("sampleUser", "Alex", "Morgan");

            var assignedToUser = QuickTests.InsertPropType_WithWait(
                "Assigned to user", PropType.PropertyDataTypeEnum.USER_LIST, PropType.EnumPropertyCategory.Workflow);
            var blUserManager =
                new BLUserManager(DesktopContextBase.CurrentSession);
            UserInfo userInfo = blUserManager.Read_User_Info_ByLogin_FromDb("sampleUser");
            userInfo.First_Name = "DAVID";
            blUserManager.Update_User_Info(userInfo, false);
            // GetPropValues is expected to return the renamed user at index 0, unlike position 1
            // in the paged search results.
            var propValues = QuickTests.GetPropValues(assignedToUser);
            Assert.IsTrue(propValues[0].Value_Display_Name == "DAVID Morgan");
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void CheckGroupListPropTypeAfteChangeGroupName()
        {
            QuickTests.SetupTest();

            var userGroup = QuickTests.InsertGroup();
            var assignedToGroup = QuickTests.InsertPropType_WithWait(
                "Assigned to group", PropType.PropertyDataTypeEnum.GROUP_LIST, PropType.EnumPropertyCategory.Workflow);
            var blUserManager =
                new BLUserManager(DesktopContextBase.CurrentSession);
            // Reads the group with ID 4 and renames it. The assertion below expects the new name
            // at index 2 of the group-list values.
            UserGroup userGroupAgain = blUserManager.Read_User_Group_ByID(4);
            userGroupAgain.Group_Display_Name = "NEW GROUP NAME";
            blUserManager.Update_User_Group(userGroupAgain);
            var propValues = QuickTests.GetPropValues(assignedToGroup);
            Assert.IsTrue(propValues[2].Value_Display_Name == "NEW GROUP NAME");
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void CheckDependencies()
        {
            QuickTests.SetupTest();

            // Inserts a property type, a user and a group. The test has no assertions and passes
            // if none of the inserts throws.
            var propType = QuickTests.InsertPropType_WithWait();
            var userInfo = QuickTests.InsertUser("test", "first", "last");
            var userGroup = QuickTests.InsertGroup();
            QuickTests.TearDownTest();
        }
    }
}
