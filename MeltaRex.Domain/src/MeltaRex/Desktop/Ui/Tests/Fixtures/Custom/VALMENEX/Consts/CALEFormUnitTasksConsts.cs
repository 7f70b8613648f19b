/*
 * Static fixture data for tests: a list of sample users, property-type name strings, and three
 * task lists. Each task carries an Id, the Ids it notifies and the Ids whose documents it needs
 * first, so together the lists form a dependency graph. Ids run from 1 to 18 without repeats, so
 * they can be matched across lists. GetAllTasks and GetAllTutorialTasks combine the lists into
 * fresh lists in a fixed order, and FindTask searches the full combination by its Task and
 * Activity text.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts
{
    public class CALEFormUnitTasksConsts
    {

        /// <summary>
        /// A public static field rather than readonly, so any test can add, remove or replace
        /// users, and the change is seen by every later reader in the same process.
        /// </summary>
        public static List<VALMENEXUser> VALMENEXUsers = new List<VALMENEXUser>()
        {
            new VALMENEXUser(){username="alex", first="Alex", last="Reed",email="alexr@college.example"},
             new VALMENEXUser(){username="Beth", first="Beth", last="Moore",email="bethm@college.example"},
             new VALMENEXUser(){username="Cara", first="Cara", last="Moore",email="caram@college.example"},
             new VALMENEXUser(){username="DanP", first="Dan", last="Price",email="dprice001@mail.example"},
             new VALMENEXUser(){username="EveG", first="Eve", last="Grant",email="evegrant01@mail.example"},
             new VALMENEXUser(){username="FinnK", first="Finn", last="K",email="finn_k@mail.example"},
             new VALMENEXUser(){username="GinaR", first="Gina", last="Reed",email="ginareed01@mail.example"},
             new VALMENEXUser(){username="HollyY", first="Holly", last="Young",email="holly.young @mail.example"},
             new VALMENEXUser(){username="IanL", first="Ian", last="Lowe",email="ianlowe@mail.example"},
             new VALMENEXUser(){username="JadeP", first="Jade", last="Price",email="jprice1@student.university.example"},
            
        };

        
        /// <summary>
        /// Property-type names are const, so their values are compiled into any code that uses
        /// them.
        /// </summary>
        public const string UNIT_ID_PROPTYPE_NAME = "Unit ID";
        public const string TUTORIAL_ID_PROPTYPE_NAME = "Tutorial ID";

        public const string TASK_PROPTYPE_NAME = "Task";
        public const string ACTIVITY_PROPTYPE_NAME = "Activity";
        public const string START_DATE_PROPTYPE_NAME = "Start Date";
        public const string ESTIMATED_DATE_PROPTYPE_NAME = "Estimated Date";
        public const string ESTIMATED_DAYS_PROPTYPE_NAME = "Estimated Days";
        public const string COMPLETED_ON_PROPTYPE_NAME = "Completed On";
        
        public const string RESOURCE_PROPTYPE_NAME = "Resource";
        public const string REFERENCE_PROPTYPE_NAME = "Reference";

        /// <summary>
        /// The sub-property name is kept apart from RESOURCE_PROPTYPE_NAME; it is a different
        /// string, not a suffix built from it.
        /// </summary>
        public const string RESOURCE_EMAIL_SUB_PROPTYPE_NAME = "Resource E-Mail";


        /// <summary>
        /// The commas and slash are literal text in this name and are not separators.
        /// </summary>
        public const string VIDEO_SCRIPT_PP = "VIDEO,SCRIPT,P/P";
        public const string ACTIVITY_WRITE_VIDEOS_VALUE = "Writing Videos";
        
        /// <summary>
        /// The list is built as a ZendaRexList but typed as List, so ZendaRexList must be
        /// assignable to List. Dependencies chain as follows: 1 and 2 have no prerequisites, 3
        /// needs 1, 4 needs 1, 2 and 3, 5 needs 3 and 4, 6 needs 5, and 7 needs 4 and 6. Id 8 has
        /// neither notifications nor prerequisites.
        /// </summary>
        public static List<VALMENEXUnitTask> VIDEO_SCRIPT_PP_TASKS = new ZendaRexList<VALMENEXUnitTask>{
           new VALMENEXUnitTask{
            // Ids 1 and 2 share this Task value, so only Activity tells them apart when FindTask
            // is used.
            Task = ACTIVITY_WRITE_VIDEOS_VALUE,
            Activity="Create Powerpoints",
            Id=1,
            NotifyIds=new List<int>{3},
            RequiredDocsFromIds = new List<int>()   // needed before a document can be started
           
           },
           new VALMENEXUnitTask{
            Task = ACTIVITY_WRITE_VIDEOS_VALUE,
            Activity="Create and Proof Script",
            Id=2,
            NotifyIds=new List<int>{4},
            RequiredDocsFromIds = new List<int>()   // needed before a document can be started
           
           },
          new VALMENEXUnitTask{
            Task = "Process P/P's",
            Activity="Format Powerpoints",
            Id=3,
            NotifyIds=new List<int>{4},
            RequiredDocsFromIds = new List<int>{1}   // needed before a document can be started
           
           },
           new VALMENEXUnitTask{
            Task = "Process Script",
            Activity="Review and Cue Scripts",
            Id=4,
            NotifyIds=new List<int>{5},
            RequiredDocsFromIds = new List<int>{1,2,3}   // needed before a document can be started
           
           },
           new VALMENEXUnitTask{
            Task = "Recording",
            Activity="Record Video Tutorial",
            Id=5,
            NotifyIds=new List<int>{6},
            RequiredDocsFromIds = new List<int>{3,4}   // needed before a document can be started
           
           },
           new VALMENEXUnitTask{
            Task = "Editing",
            Activity="Edit Video Tutorial",
            Id=6,
            NotifyIds=new List<int>{7},
            RequiredDocsFromIds = new List<int>{5}   // needed before a document can be started 
           
           },
           new VALMENEXUnitTask{
            Task = "Transcript",
            Activity="Add Times to Script",
            Id=7,
            NotifyIds=new List<int>{0},   // Unit Coordinator, that no more tasks are left
            RequiredDocsFromIds = new List<int>{4,6}   // needed before a document can be started 
            
           },
           new VALMENEXUnitTask{
            Task = "Upload Tut",
            Activity="Upload and Create Tut",
            Id=8,
            NotifyIds=new List<int>{},
            RequiredDocsFromIds = new List<int>{}
           
           }
        };   


        /// <summary>
        /// The category name for the second task list, which continues the Id numbering at 9.
        /// </summary>
        public const string TUTORIAL_DOCS = "TUTORIAL DOCS";

        /// <summary>
        /// Id 9 notifies 10, and 10 requires 9 and notifies 0. Id 11 stands alone, like Id 8 in the
        /// first list.
        /// </summary>
        public static List<VALMENEXUnitTask> TUTORIAL_DOCS_TASKS = new ZendaRexList<VALMENEXUnitTask>{
           new VALMENEXUnitTask{
            Task = "Write Tutorial Docs",
            Activity="Create Tutorial Docs",
            Id=9,
            NotifyIds=new List<int>{10},
            RequiredDocsFromIds = new List<int>()
           },
           new VALMENEXUnitTask{
            Task = "Format Docs",
            Activity="Format Tutorial Docs",
            Id=10,
            NotifyIds=new List<int>{0},
            RequiredDocsFromIds = new List<int>{9}

           },
           new VALMENEXUnitTask{
            Task = "Upload Docs",
            Activity="Upload Tut Docs",
            Id=11,
            NotifyIds=new List<int>{},
            RequiredDocsFromIds = new List<int>()

           }
         };


        /// <summary>
        /// The category name for the third task list, with Ids 12 to 18.
        /// </summary>
        public const string UNIT_DOCS = "UNIT DOCS";

        // unit docs tasks
        public static List<VALMENEXUnitTask> UNIT_DOCS_TASKS = new ZendaRexList<VALMENEXUnitTask>
        {
            new VALMENEXUnitTask{
                // Several entries here share a Task value, such as the four "Format Docs" entries,
                // so Activity is what makes each one distinct.
                Task="Write Unit Docs",
                Activity="Create Assmt Task",
                Id=12,
                NotifyIds=new List<int>(),
                RequiredDocsFromIds = new List<int>()
            },
            new VALMENEXUnitTask{
                Task="Write Unit Docs",
                Activity="Create D & A Strat",
                Id=13,
                NotifyIds=new List<int>{14},
                RequiredDocsFromIds = new List<int>{12,13}
            },
             new VALMENEXUnitTask{
                Task="Format Docs",
                Activity="Format Assmt Task",
                Id=14,
                NotifyIds=new List<int>(),
                RequiredDocsFromIds = new List<int>()
            },
             new VALMENEXUnitTask{
                Task="Format Docs",
                Activity="Create ILP Doc",
                Id=15,
                NotifyIds=new List<int>{0},
                RequiredDocsFromIds = new List<int>()
            },
            new VALMENEXUnitTask{
                Task="Format Docs",
                Activity="Create Ass Record",
                Id=16,
                NotifyIds=new List<int>{0},
                RequiredDocsFromIds = new List<int>()
            },
            new VALMENEXUnitTask{
                Task="Format Docs",
                Activity="Create Unit Evaluation",
                Id=17,
                NotifyIds=new List<int>{0},
                RequiredDocsFromIds = new List<int>()
            },
            new VALMENEXUnitTask{
                Task="Upload Docs",
                Activity="Upload Tut Docs",
                Id=18,
                NotifyIds=new List<int>{},
                RequiredDocsFromIds = new List<int>()
            },
        };


        /// <summary>
        /// Static but not const or readonly, so it can be reassigned at run time, unlike the const
        /// names above.
        /// </summary>
        public static string COORDINATORS_GROUP_NAME = "Coordinators";

        /// <summary>
        /// Builds the combined list on every call and returns the first entry whose Task and
        /// Activity both match exactly (case-sensitive), or null if none do. Because Id 11 and Id
        /// 18 share the same Task and Activity, FindTask("Upload Docs", "Upload Tut Docs") returns
        /// Id 11, since the tutorial list is added before the unit list.
        /// </summary>
        public static VALMENEXUnitTask FindTask(string task, string activity)
        {
            List<VALMENEXUnitTask> list = GetAllTasks();
            return list.Find(val => val.Task == task && val.Activity == activity);
        }

        /// <summary>
        /// Returns a new list each call, in the order video tasks (Ids 1–8), then tutorial docs
        /// (9–11), then unit docs (12–18). Adding or removing items does not change the static
        /// lists, but the task objects themselves are shared, so editing one edits the fixture.
        /// </summary>
        public static List<VALMENEXUnitTask> GetAllTasks()
        {
            var list = new List<VALMENEXUnitTask>();
            list.AddRange(VIDEO_SCRIPT_PP_TASKS);
            list.AddRange(TUTORIAL_DOCS_TASKS);
            list.AddRange(UNIT_DOCS_TASKS);
            return list;
        }

        /// <summary>
        /// Task type and sub-type names, kept as const strings like the property-type names.
        /// </summary>
        public const string UNIT_DOCUMENTS_TASK_TYPE_NAME = "Unit Documents";
        public const string COORDINATOR_ADMIN_TASK_SUB_TYPE_NAME = "Coordinator Sheet";
        public const string COORDINATOR_ADMIN_TASK_TYPE_NAME = "Admin";

        /// <summary>
        /// The same as GetAllTasks without the unit docs list, so it yields Ids 1 to 11. The
        /// entries are shared task objects inside a fresh list.
        /// </summary>
        public static List<VALMENEXUnitTask> GetAllTutorialTasks()
        {
           var list = new List<VALMENEXUnitTask>();
           list.AddRange(VIDEO_SCRIPT_PP_TASKS);
           list.AddRange(TUTORIAL_DOCS_TASKS);
           return list;
        }
          
    }
}
