/*
 * Brings the database schema up to date by running SQL scripts embedded as assembly resources.
 * LoadSQlUpdateResources gathers every .sql resource under the SqlUpdates prefix into a static
 * list sorted by update number. RunSqlUpdater then loops: it reads the database version, picks the
 * first script numbered above it, runs that script through an admin connection that records the
 * new version, and reads the version again. The loop stops when no scripts remain or the next one
 * passes the given limit. A jump in major version can stop to ask the user first, and a refusal
 * ends the application. The remaining static methods compare version strings through
 * SqlUpdate.GetNumberParts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Sql;


namespace MeltaRex.Desktop.Ui.Managers
{
    public class SqlUpdateManager
    {
        /// <summary>
        /// Connection used to read the version and as the base of the admin update connection.
        /// </summary>
        private DbConn _conn;

        /// <summary>
        /// Shared by all instances; GetNextVersionToUpdate relies on it being sorted ascending by
        /// SqlUpdateNumber.
        /// </summary>
        private static readonly List<SqlUpdate> _updateResources = new List<SqlUpdate>();

        /// <summary>
        /// A database at this version skips the major-update question.
        /// </summary>
        private const string FIRST_VERSION = "8.1.6.0";

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlUpdateManager"/> class.
        /// </summary>
        /// <param name="conn">The conn.</param>
        public SqlUpdateManager(DbConn conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Runs the SQL updates up to licensing modulele9_0_0_0.
        /// </summary>
        internal void RunSqlUpdatesUpToLicensingModuele9_0_0_0()
        {
            // Scripts numbered above this version are not run.
            const string reverseCompatibilityVersion = "9.0.0.0";

            RunSqlUpdater(reverseCompatibilityVersion);
        }

        /// <summary>
        /// Runs the SQL updates up to licensing modulele9 14 0 0.
        /// </summary>
        internal void RunSqlUpdatesUpToLicensingModuele9_14_0_0()
        {
            const string reverseCompatibilityVersion = "9.14.0.0";

            RunSqlUpdater(reverseCompatibilityVersion);
        }

        /// <summary>
        /// Runs the SQL updater.
        /// </summary>
        /// <param name="updateVersionLimit">The update version limit. Stops at this version.</param>
        internal void RunSqlUpdater(string updateVersionLimit)
        {
            // Must run first, because GetNextVersionToUpdate indexes and scans the list.
            LoadSQlUpdateResources();

            var dbVersion = BLDocumentManager.SelectDbVersionLatest_Direct(_conn);

            // Get the first update object where the version is higher than the current database version.sqlupdate object
            // > returns null when there is no update to do.
            var sqlUpdate = GetNextVersionToUpdate(dbVersion);

            // Nothing to install.
            if (sqlUpdate == null || (updateVersionLimit != null && sqlUpdate.SqlUpdateNumber > SqlUpdate.ConvertVersionToNumber(updateVersionLimit)))
                return;

            // Flag whether the database is still at the first version.
            var isFirstUpdate = dbVersion == FIRST_VERSION;

            // The progress dialog is opened only when at least one update within the limit exists.
            var loadingDialog = new UiProgressBar();
            loadingDialog.ShowLoadingDialog(null, "Installing updates...");
            try
            {
                while (sqlUpdate != null)
                {
                    // Stop at the update version limit.
                    if (updateVersionLimit != null && sqlUpdate.SqlUpdateNumber > SqlUpdate.ConvertVersionToNumber(updateVersionLimit))
                        return;

                    // Ask prompt if going to v11!
                    if (!isFirstUpdate && IsNextAMajorUpdate(dbVersion, sqlUpdate.SqlUpdateName))
                    {
                        // The progress dialog is closed while the question is up and opened again
                        // afterwards.
                        loadingDialog.Close();

                        // Without this connection flag the major upgrade runs with no question
                        // asked.
                        if (_conn.UserMustConfirmMajorDbUpgrade)
                        {
 
                            if (MessageManager.Show_Question_YesNo("Do you wish to upgrade the MeltaRex database to V11 (warning! this will make the database non-compatible with earlier versions)?") ==
                                DialogResult.No)
                            {
                                DesktopContext.KillApplication();
                            }
                        }
                        loadingDialog.ShowLoadingDialog(null, "Installing updates...");
                    }

                    // Run the update and change the version number within the Db to be the current update number.
                    RunUpdateOnSqlServer(sqlUpdate, true);

                    // Do a requery on the new version
                    dbVersion = BLDocumentManager.SelectDbVersionLatest_Direct(_conn);

                    // Get the next sql update to run.
                    sqlUpdate = GetNextVersionToUpdate(dbVersion);
                }
            }
            finally
            {
                loadingDialog.Close();
            }
        }

        /// <summary>
        /// Determines whether [is next a major update] [the specified current].
        /// </summary>
        /// <param name="current">The current.</param>
        /// <param name="next">The next.</param>
        /// <returns>
        ///   <c>true</c> if [is next a major update] [the specified current]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNextAMajorUpdate(string current, string next)
        {
            // Returns false unless current parses and its first part has exactly three digits;
            // only then are the first parts of both versions compared. For example, first parts
            // 100 and 110 give true, while a first part of 9 gives false without any comparison.
            if (SqlUpdate.GetNumberParts(current) == null || SqlUpdate.GetNumberParts(current)[0].ToString().Length != 3)
                return false;

            return SqlUpdate.GetNumberParts(current)[0] != SqlUpdate.GetNumberParts(next)[0] ? true : false;
        }

        /// <summary>
        /// An unparsable version starts from the lowest script. Otherwise the scan returns the
        /// first script whose number exceeds the version's number, which is the smallest such
        /// script because the list is sorted.
        /// </summary>
        private static SqlUpdate GetNextVersionToUpdate(string version)
        {
            // If there is no current version, get the first update to run
            var vParts = SqlUpdate.GetNumberParts(version);
            if (vParts == null){
                return _updateResources[0];
            }
            
            foreach (var resource in _updateResources)
            {
                if ((resource).SqlUpdateNumber > SqlUpdate.ConvertVersionToNumber(version))
                {
                    return resource;
                }
            }

            // This should only return null when the latest of the update resources has been run on the server.
            return null;
        }

        /// <summary>
        /// The script name is the resource name without the prefix, lower-cased, with ".sql"
        /// removed; for example "MeltaRex.Desktop.Ui.SqlScripts.SqlUpdates.8_1_6----8_1_7_0.sql"
        /// gives "8_1_6----8_1_7_0". The extension check ignores case, and resources that are not
        /// .sql are skipped.
        /// </summary>
        internal static void LoadSQlUpdateResources()
        {
            var asm = Assembly.GetAssembly(typeof(Properties.Resources));
            foreach (var resource in asm.GetManifestResourceNames())
            {
                if (resource.StartsWith("MeltaRex.Desktop.Ui.SqlScripts.SqlUpdates"))
                {
                    var st = asm.GetManifestResourceStream(resource);
                    if (Path.GetExtension(resource).ToLower() == ".sql")
                    {
                        if (st != null)
                        {
                            var sr = new StreamReader(st);
                            var sqlVersionText = resource.Replace("MeltaRex.Desktop.Ui.SqlScripts.SqlUpdates.", "").ToLower().Replace(".sql", "");
                            _updateResources.Add(new SqlUpdate(
                                sqlVersionText,
                                sr.ReadToEnd().Trim().Trim('\r', '\n', ' ')));

                            sr.Close();
                        }
                    }
                }
            }
            // Sorting after loading gives the ascending order that GetNextVersionToUpdate needs.
            _updateResources.Sort((first, second) => first.SqlUpdateNumber.CompareTo(second.SqlUpdateNumber));
        }

        /// <summary>
        /// Runs the SQL update from the resource path
        /// </summary>
        /// <param name="resourcePath">resource path. E.g. "MeltaRex.Desktop.Ui.SqlScripts.SqlUpdates.8_1_6----8_1_7_0"</param>
        internal void RunSqlUpdateFromResource(string resourcePath)
        {
            // resourcePath must name an existing manifest resource, since a null stream is
            // rejected by StreamReader. The script runs with a null name and without recording a
            // version.
            var asm = Assembly.GetAssembly(typeof(Properties.Resources));
            var st = asm.GetManifestResourceStream(resourcePath);
            var sr = new StreamReader(st);

            var sqlUpdate = new SqlUpdate(null, sr.ReadToEnd().Trim().Trim('\r', '\n', ' '));

            RunUpdateOnSqlServer(sqlUpdate, false);
        }

        /// <summary>
        /// Determines whether [is database to client version in synch].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is database to client version in synch]; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsDatabaseToClientVersionInSynch()
        {
            try
            {
                BLDocumentManager bllDoc = new BLDocumentManager(DesktopContextBase.CurrentSession);
                string dbVersionLatest = bllDoc.SelectDbVersionLatest();
                int[] dbVersion = SqlUpdate.GetNumberParts(dbVersionLatest);
                int[] appVersion = SqlUpdate.GetNumberParts(SessionBase.ClientVersion);

                if (appVersion == null) return true;

                if (!(dbVersion[2] == appVersion[2]))
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether the minor version differs between the two versions.
        /// </summary>
        /// <param name="currentVersion">Name of the current version.</param>
        /// <param name="lastVersion">Name of the last version.</param>
        /// <returns></returns>
        internal static bool HasDatabaseMinorVersionChanged(string currentVersion, string lastVersion)
        {
            // Two empty strings mean no change, and one unparsable version means a change.
            // Otherwise only the second parts are compared; for example, 9.14.x against 9.13.x
            // returns true.
            if (currentVersion == string.Empty && lastVersion == string.Empty)
                return false;

            var iCurrentVersion = SqlUpdate.GetNumberParts(currentVersion);
            var iLastVersion = SqlUpdate.GetNumberParts(lastVersion);

            if (iCurrentVersion == null || iLastVersion == null)
                return true;

            if (iCurrentVersion[1].ToString() != iLastVersion[1].ToString())
                return true;

            return false;
        }

        /// <summary>
        /// Runs the update on SQL server.
        /// </summary>
        /// <param name="sqlUpdate">The SQL update.</param>
        /// <param name="insertVersion">if set to <c>true</c> [insert version].</param>
        private void RunUpdateOnSqlServer(SqlUpdate sqlUpdate, bool insertVersion)
        {
            // Each script runs through a fresh DbConnOnlyAdminSessionWithNoCache built on _conn.
            // insertVersion is passed through: RunSqlUpdater passes true and reads the version
            // again afterwards, while RunSqlUpdateFromResource passes false.
            DbConnOnlyAdminSessionWithNoCache sqlUpdateConn = new DbConnOnlyAdminSessionWithNoCache(_conn);
            var su = new SqlScriptUpdater_WithTrans(sqlUpdateConn, sqlUpdate, insertVersion);
            su.Execute();
        }
    }
}
