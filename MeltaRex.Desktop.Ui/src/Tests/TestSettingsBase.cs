/*
 * Chooses a per-machine set of test settings: GetTestSettings compares Environment.MachineName
 * with three known names and returns the matching subclass, whose constructor fills the base class
 * fields. Callers read the fields straight off the returned object, and each call builds a new
 * instance.
 */
using System;

namespace MeltaRex.Desktop.Ui.Tests
{
    public class TestSettingsBase
    {
        public TestSettingsBase()
        {
        }

        /// <summary>
        /// The comparison is an exact, case-sensitive string match, so any other machine name,
        /// including one that differs only in casing, falls through to the exception below.
        /// </summary>
        public static TestSettingsBase GetTestSettings()
        {
            if (Environment.MachineName == "DEV-DESKTOP.example")
            {
                return new DesktopTestSettings();
            }
            else if (Environment.MachineName == "DEV-LAPTOP.example")
            {
                return new LaptopTestSettings();
            }
            else if (Environment.MachineName == "TEST-SERVER.example")
            {
                return new ServerTestSettings();
            }

            throw new Exception("comp doesnt exist");
        }

        /// <summary>
        /// These are plain fields with no initial value except DB_OWNER; unless a subclass
        /// constructor sets them, they stay 0 or null.
        /// </summary>
        internal int EVENT_WAIT_TIME;
        internal int CACHE_UPDATE_WAIT_TIME;
        public int APP_CLOSE_WAIT;
        internal string INSTANCE_NAME;
        internal string DAMSSQL_PATH;
        internal string DB_OWNER = "sa";
        internal string DB_PATH;
    }

    /// <summary>
    /// The three subclasses set the same wait values and instance name, and differ only in the
    /// drive letters of the two paths.
    /// </summary>
    public class DesktopTestSettings : TestSettingsBase
    {
        public DesktopTestSettings()
        {
            EVENT_WAIT_TIME = 3;
            CACHE_UPDATE_WAIT_TIME = 2;
            APP_CLOSE_WAIT = 1;
            INSTANCE_NAME = "(LOCAL)";
            DAMSSQL_PATH = @"C:\Projects\Git\PelsaRio\Code\PelsaRio\PelsaRio.WinUI\bin\Debug";
            DB_PATH = @"D:\dbs";
        }
    }

    public class LaptopTestSettings : TestSettingsBase
    {
        public LaptopTestSettings()
        {
            EVENT_WAIT_TIME = 3;
            CACHE_UPDATE_WAIT_TIME = 2;
            APP_CLOSE_WAIT = 1;
            INSTANCE_NAME = "(LOCAL)";
            DAMSSQL_PATH = @"C:\Projects\Git\PelsaRio\Code\PelsaRio\PelsaRio.WinUI\bin\Debug";
            DB_PATH = @"C:\dbs";
        }
    }

     public class ServerTestSettings : TestSettingsBase
    {
         public ServerTestSettings()
        {
            EVENT_WAIT_TIME = 3;
            CACHE_UPDATE_WAIT_TIME = 2;
            APP_CLOSE_WAIT = 1;
            INSTANCE_NAME = "(LOCAL)";
             DAMSSQL_PATH = @"Z:\Projects\Git\PelsaRio\Code\PelsaRio\PelsaRio.WinUI\bin\Debug";
            DB_PATH = @"E:\dbs"; 
        }
    }
}
