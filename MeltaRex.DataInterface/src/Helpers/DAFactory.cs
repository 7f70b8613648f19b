/*
 * Loads a database-specific data layer assembly (from a file path, a byte array or an already
 * loaded assembly) and creates objects from it by reflection. Every constructor either stores the
 * assembly and a namespace or throws an Exception carrying a fixed message, so the Create_Instance
 * methods can rely on both being set. Those methods build a type name as "<namespace>.<TypeName>"
 * and call Activator.CreateInstance. Static helpers build a SQL Server connection string from
 * separate settings or from a .udl or XML connection file, and map the file's provider name to an
 * EnumDatabaseType. Failures while loading or creating are rethrown as an Exception with the
 * original as inner exception.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;
using MeltaRex.DataInterface.Managers;
using ZendaRex.Helper.Database;

namespace MeltaRex.DataInterface.Helpers
{
    /// <summary>
    /// Object factory that loads a database-specific data layer library and creates its implementation objects by reflection.
    /// </summary>
    /// <seealso cref="FileDataEngine"/>
    /// <remarks>
    ///     <para>Usage: DAFactory factory = new DAFactory(libraryFolder, EnumDatabaseType.MSSQL); IDAManager manager = factory.Create_Instance_IDA_IO_Manager(connString);</para>
    /// </remarks>
    public class DAFactory
    {
        ///<summary>
        ///Default data implementation file name
        ///</summary>
        public static string DataLayerFileName = "MeltaRex.Data.MsSql.dll";
        ///<summary>
        ///Default data implementation namespace
        ///</summary>
        public static string DataLayerName = "MeltaRex.Data.MsSql";

        /// <summary>
        /// Loaded data layer assembly, set by each constructor that returns normally and searched
        /// by every Create_Instance method.
        /// </summary>
        private readonly Assembly _Assembly;
        /// <summary>
        /// Namespace prefixed to type names when looking them up in _Assembly. Constructors that
        /// take it as a parameter store it unchecked, so a wrong value only shows up later as a
        /// failure in a Create_Instance method.
        /// </summary>
        private readonly string _Namespace;
        /// <summary>
        /// Message of every Exception thrown by this class, whether loading failed, the file was
        /// missing or creation failed; the cause, when there is one, is in InnerException.
        /// </summary>
        private const string IDA_Factory_Constructor = "Cannot create MeltaRex IDA Factory object";

        public static string Database_Library_File_Name(EnumDatabaseType type)
        {
            // Returns DataLayerFileName whatever type is given. Formatting with no arguments means
            // the value must contain no format placeholder such as "{0}", or string.Format throws
            // FormatException.
            return string.Format(DataLayerFileName, new object[] { });
        }

        public static string Database_Library_Namespace(EnumDatabaseType type)
        {
            // Like the file name, this returns DataLayerName for every type, under the same
            // no-placeholder rule.
            return string.Format(DataLayerName, new object[] { });
        }
        /// <summary>
        /// Loads the data layer library from the given folder, or from this assembly's folder when none is given.
        /// </summary>
        /// <param name="damssqlPath"></param>
        /// <param name="type"></param>
        public DAFactory(string damssqlPath, EnumDatabaseType type)
        {
            string libraryPath = string.Empty;
            // A null or empty folder means the library is looked up next to the executing
            // assembly.
            if (string.IsNullOrEmpty(damssqlPath))
            {
                string serviceFolder = FileDataEngine.Get_Directory_Name(Assembly.GetExecutingAssembly().Location);
                // For example, folder "C:\app" with the default file name gives
                // "C:\app\MeltaRex.Data.MsSql.dll".
                libraryPath = string.Format(@"{0}\{1}", serviceFolder, Database_Library_File_Name(type));
            }
            else
            {
                libraryPath = string.Format(@"{0}\{1}", damssqlPath, Database_Library_File_Name(type));
                // GetFullPath resolves a relative folder against the process's current directory,
                // not the assembly folder, and collapses ".." segments; for example "..\lib" run
                // from "C:\app\bin" gives "C:\app\lib\MeltaRex.Data.MsSql.dll".
                libraryPath = System.IO.Path.GetFullPath(libraryPath);
            }
            if (File.Exists(libraryPath))
            {
                try
                {
                    // Assembly.LoadFile loads by exact path; a file that is not a valid assembly
                    // throws here and is wrapped with the fixed message.
                    _Assembly = Assembly.LoadFile(libraryPath);
                    _Namespace = Database_Library_Namespace(type);
                }
                catch (Exception ex)
                {
                    throw new Exception(IDA_Factory_Constructor, ex);
                }
            }
            else
            {
                // A missing file throws with no inner exception, which is the only thing that sets
                // it apart from a failed load.
                throw new Exception(IDA_Factory_Constructor);
            }
        }

        public static bool Check_Database_Library_Implemented(EnumDatabaseType type)
        {
            // Checks only the executing assembly's folder, the same place the first constructor
            // uses for an empty path, so a library in a subfolder or elsewhere reports false.
            string serviceFolder = FileDataEngine.Get_Directory_Name(Assembly.GetExecutingAssembly().Location);
            string libraryPath = string.Format(@"{0}\{1}", serviceFolder, Database_Library_File_Name(type));
            return File.Exists(libraryPath);
        }

        /// <summary>
        /// The folder is taken relative to this assembly's folder; for example "lib" resolves to
        /// "&lt;assemblyFolder&gt;\lib\MeltaRex.Data.MsSql.dll".
        /// </summary>
        public DAFactory(EnumDatabaseType type, string libraryFolder)
        {
            string serviceFolder = FileDataEngine.Get_Directory_Name(Assembly.GetExecutingAssembly().Location);
            // Unlike the first constructor, the folder is always joined under the executing
            // assembly's folder and is not passed through GetFullPath.
            string libraryPath = string.Format(@"{0}\{1}\{2}", serviceFolder, libraryFolder, Database_Library_File_Name(type));
            if (File.Exists(libraryPath))
            {
                try
                {
                    _Assembly = Assembly.LoadFile(libraryPath);
                    _Namespace = Database_Library_Namespace(type);
                }
                catch (Exception ex)
                {
                    throw new Exception(IDA_Factory_Constructor, ex);
                }
            }
            else
            {
                throw new Exception(IDA_Factory_Constructor);
            }
        }

        public DAFactory(string libraryFileName, string libraryFolder, string libraryNamespace)
        {
            string serviceFolder = FileDataEngine.Get_Directory_Name(Assembly.GetExecutingAssembly().Location);
            // Same lookup as the previous constructor, but with an explicit file name and
            // namespace instead of the defaults.
            string libraryPath = string.Format(@"{0}\{1}\{2}", serviceFolder, libraryFolder, libraryFileName);
            if (File.Exists(libraryPath))
            {
                try
                {
                    _Assembly = Assembly.LoadFile(libraryPath);
                    _Namespace = libraryNamespace;
                }
                catch (Exception ex)
                {
                    throw new Exception(IDA_Factory_Constructor, ex);
                }
            }
            else
            {
                throw new Exception(IDA_Factory_Constructor);
            }
        }

        public DAFactory(string path, string libraryNamespace)
        {
            // The path is used as given. Assembly.LoadFile needs an absolute path, so a relative
            // path that File.Exists finds still fails to load and is wrapped.
            if (File.Exists(path))
            {
                try
                {
                    _Assembly = Assembly.LoadFile(path);
                    _Namespace = libraryNamespace;
                }
                catch (Exception ex)
                {
                    throw new Exception(IDA_Factory_Constructor, ex);
                }
            }
            else
            {
                throw new Exception(IDA_Factory_Constructor);
            }
        }

        public DAFactory(byte[] assemblyBytes, string libraryNamespace)
        {
            // Null or empty bytes throw at once; otherwise Assembly.Load reads the image from
            // memory, so no file is involved.
            if (assemblyBytes != null && assemblyBytes.Length > 0)
            {
                try
                {
                    _Assembly = Assembly.Load(assemblyBytes);
                    _Namespace = libraryNamespace;
                }
                catch (Exception ex)
                {
                    throw new Exception(IDA_Factory_Constructor, ex);
                }
            }
            else
            {
                throw new Exception(IDA_Factory_Constructor);
            }
        }

        public DAFactory(Assembly assembly, string libraryNamespace)
        {
            // Nothing is loaded here: the caller's assembly and namespace are stored as they are,
            // and only a null assembly is refused.
            if (assembly != null)
            {
                _Assembly = assembly;
                _Namespace = libraryNamespace;
            }
            else
            {
                throw new Exception(IDA_Factory_Constructor);
            }
        }

        public IDAManager Create_Instance_IDA_IO_Manager(string connString)
        {
            try
            {
                // Resolves "<namespace>.DAManager". GetType returns null when the type is absent,
                // CreateInstance then throws, and that is wrapped like any other failure.
                Type type = _Assembly.GetType(string.Format("{0}.DAManager", _Namespace));
                // Needs a public DAManager constructor taking one string; without it
                // CreateInstance throws MissingMethodException, wrapped as above.
                return (IDAManager)Activator.CreateInstance(type, new object[] { connString });
            }
            catch (Exception ex)
            {
                throw new Exception(IDA_Factory_Constructor, ex);
            }
        }

        public IDAManager Create_Instance_IDA_IO_Manager(string connString, int commandTimeoutSeconds)
        {
            try
            {
                Type type = _Assembly.GetType(string.Format("{0}.DAManager", _Namespace));
                // The timeout goes in as a second argument, so the type needs a constructor
                // accepting (string, int).
                return (IDAManager)Activator.CreateInstance(type, new object[] { connString, commandTimeoutSeconds });
            }
            catch (Exception ex)
            {
                throw new Exception(IDA_Factory_Constructor, ex);
            }
        }

        public Objects.IDADocumentInfo Create_Instance_IDA_Document_Info()
        {
            try
            {
                // DADocumentInfo needs a public parameterless constructor and must implement
                // Objects.IDADocumentInfo, or the call or the cast fails.
                Type type = _Assembly.GetType(string.Format("{0}.DADocumentInfo", _Namespace));
                return (Objects.IDADocumentInfo)Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                throw new Exception(IDA_Factory_Constructor, ex);
            }
        }
        /// <summary>
        /// Creates an instance of the implementation type named after T without its leading 'I'.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="args"></param>
        /// <returns></returns>
        public T Create_Instance<T>(params object[] args)
        {
            try
            {
                Type y = typeof(T);
                string typeSimpleName;
                // Drops the first letter when it is 'I' or 'i' and the name has more than one
                // letter, so IDAManager gives DAManager while a one-letter name "I" stays as it
                // is.
                if (y.Name.Length > 1 && Char.ToUpper(y.Name[0]) == 'I')
                {
                    typeSimpleName = y.Name.Substring(1);
                }
                else
                {
                    typeSimpleName = y.Name;
                }
                // The resulting name is looked up in the stored namespace. Each method level wraps
                // exceptions again, so the real cause may sit several InnerException levels deep.
                return Create_Instance_BySimpleName<T>(typeSimpleName, args);
            }
            catch (Exception ex)
            {
                throw new Exception(IDA_Factory_Constructor, ex);
            }
        }

        public T Create_Instance_BySimpleName<T>(string typeName, params object[] args)
        {
            try
            {
                // Fills in the stored namespace; the qualified overload finds and builds the type.
                return Create_Instance_ByQualifiedName<T>(_Namespace, typeName, args);
            }
            catch (Exception ex)
            {
                throw new Exception(IDA_Factory_Constructor, ex);
            }
        }

        public T Create_Instance_ByQualifiedName<T>(string typeNamespace, string typeName, params object[] args)
        {
            try
            {
                // Uses the namespace passed here, which may differ from the stored one, but the
                // type must still be in _Assembly; a type not assignable to T fails at the cast.
                Type type = _Assembly.GetType(string.Format("{0}.{1}", typeNamespace, typeName));
                // Null or empty arguments call the parameterless constructor; otherwise
                // CreateInstance picks the constructor whose parameters match the argument types.
                if (args == null || args.Length == 0)
                {
                    return (T)Activator.CreateInstance(type);
                }
                else
                {
                    return (T)Activator.CreateInstance(type, args);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(IDA_Factory_Constructor, ex);
            }
        }

        public static string Format_ConnectionString(EnumDatabaseType type, string serverName, string portName, string databaseName, string authenticationMode, string userName, string password, out string message)
        {
            // Only MSSQL builds a string; every other type returns empty with message "Not
            // Implemented".
            switch (type)
            {
                case EnumDatabaseType.MSSQL:
                    StringBuilder ms = new StringBuilder();
                    // Validation collects every problem before returning, joined by newlines; for
                    // example, an empty server and database give "Server Name can't be empty."
                    // then a newline then "Database Name can't be empty.".
                    if (serverName == string.Empty) ms.Append("Server Name can't be empty.");
                    if (databaseName == string.Empty)
                    {
                        if (ms.Length > 0)
                        {
                            ms.Append(Environment.NewLine);
                        }
                        ms.Append("Database Name can't be empty.");
                    }
                    // Only "SQL" mode, compared case-insensitively, requires a user name; an empty
                    // password is accepted.
                    if (authenticationMode.ToUpper() == "SQL" && userName == string.Empty)
                    {
                        if (ms.Length > 0)
                        {
                            ms.Append(Environment.NewLine);
                        }
                        ms.Append("Must specify User Name and Password for SQL Server Authentication.");
                    }
                    if (ms.Length > 0)
                    {
                        message = ms.ToString();
                        // On failure the result is empty and message holds the reasons; on success
                        // message is empty, so callers can test either one.
                        return string.Empty;
                    }
                    string integratedSecurity, usernameSecurity;
                    // Only "WINDOWS" in any case selects integrated security; any other mode,
                    // "SQL" or not, puts the user name and password into the string.
                    if (authenticationMode.ToUpper() == "WINDOWS")
                    {
                        integratedSecurity = "Integrated Security=SSPI;";
                        usernameSecurity = string.Empty;
                    }
                    else
                    {
                        integratedSecurity = string.Empty;
                        // Each value goes through ConnectionStringHelper.QuoteValue before it is
                        // placed in the string.
                        usernameSecurity = string.Format("User ID={0}; Password={1}; persist security info=True;", ConnectionStringHelper.QuoteValue(userName), ConnectionStringHelper.QuoteValue(password));
                    }
                    message = string.Empty;
                    // Example: server "s", database "d", Windows mode gives "server=s; database=d;
                    // Integrated Security=SSPI;". No "Asynchronous Processing": BeginExecute* needs it
                    // no more since .NET 4.5, and Mono's SqlClient refuses the keyword.
                    return string.Format("server={0}; database={1}; {2}{3}"
                        , ConnectionStringHelper.QuoteValue(serverName), ConnectionStringHelper.QuoteValue(databaseName), integratedSecurity, usernameSecurity);
                default:
                    message = "Not Implemented";
                    return string.Empty;
            }
        }

        public static string Get_Connection_String_From_File(EnumDatabaseType type, string path, out EnumDatabaseType dbTypeInFile, out string message)
        {
            // The caller's type is kept unless the file names a provider.
            dbTypeInFile = type;
            string x = FileDataEngine.Read_All_Text_From_File(path);
            // Read_All_Text_From_File returns null for a missing file, so a missing file and an
            // empty file both end here with the same message.
            if (x == null || x == string.Empty)
            {
                message = "Read connection file failed.";
                return string.Empty;
            }
            string provider = string.Empty;
            string server = string.Empty;
            string port = string.Empty;
            string database = string.Empty;
            // Defaults to SQL authentication, so a file with no integrated security setting must
            // supply a user name to pass validation.
            string authenticationMode = "SQL";
            string uid = string.Empty;
            string password = string.Empty;

            string extension = FileDataEngine.Get_File_Extension_With_Dot(path);

            // The extension test ignores case; any other extension, or none, is parsed as XML.
            if (extension != null && extension.ToUpper() == ".UDL")
            {
                // Splits on CR LF and on bare LF, so that no CR stays at the end of a value.
                string[] lines = x.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < lines.Length; ++i)
                {
                    // Each line is split into "key=value" pairs on ';'. A pair is used only when
                    // it splits into exactly two parts, so a value containing '=' or a piece with
                    // no '=' (such as a section header line) is skipped.
                    string[] info = lines[i].Split(new char[] { ';' });
                    for (int j = 0; j < info.Length; ++j)
                    {
                        string[] detail = info[j].Split(new char[] { '=' });
                        if (detail.Length == 2)
                        {
                            // Keys match regardless of case, but surrounding spaces prevent a
                            // match; when a key repeats, the last occurrence wins.
                            switch (detail[0].ToUpper())
                            {
                                case "PROVIDER":
                                    provider = detail[1];
                                    break;
                                case "DATA SOURCE":
                                case "SERVER":
                                    server = detail[1];
                                    break;
                                case "PORT":
                                    port = detail[1];
                                    break;
                                case "INITIAL CATALOG":
                                case "DATABASE":
                                    database = detail[1];
                                    break;
                                case "USER ID":
                                case "USERNAME":
                                case "UID":
                                    uid = detail[1];
                                    break;
                                case "PASSWORD":
                                case "PWD":
                                    password = detail[1];
                                    break;
                                case "INTEGRATED SECURITY":
                                    // Only "SSPI" or "YES" switch to Windows authentication;
                                    // values such as "True" leave the mode as it was.
                                    if (detail[1].ToUpper() == "SSPI" || detail[1].ToUpper() == "YES")
                                    {
                                        authenticationMode = "WINDOWS";
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, LoadXml fetches no external DTDs or entities; text that is not
                // well-formed XML throws XmlException, which is not caught here.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(x);
                // Reads attributes of the root element only, so an XML declaration placed
                // before the root element is skipped.
                if (xmlDocument.DocumentElement != null
                    && xmlDocument.DocumentElement.Attributes != null)
                {
                    XmlAttributeCollection attributes = xmlDocument.DocumentElement.Attributes;
                    for (int i = 0; i < attributes.Count; ++i)
                    {
                        var attribute = attributes[i];
                        // Attribute names match case-insensitively. The XML form also accepts
                        // names that the UDL form does not, such as DatabaseType, ServerName,
                        // DatabaseName and AuthenticationMode.
                        switch (attribute.LocalName.ToUpper())
                        {
                            case "DATABASETYPE":
                            case "PROVIDER":
                                provider = attribute.Value;
                                break;
                            case "SERVERNAME":
                            case "DATA SOURCE":
                            case "SERVER":
                                server = attribute.Value;
                                break;
                            case "PORT":
                                port = attribute.Value;
                                break;
                            case "DATABASENAME":
                            case "INITIAL CATALOG":
                            case "DATABASE":
                                database = attribute.Value;
                                break;
                            case "USERNAME":
                            case "USER ID":
                            case "UID":
                                uid = attribute.Value;
                                break;
                            case "PASSWORD":
                            case "PWD":
                                password = attribute.Value;
                                break;
                            case "INTEGRATED SECURITY":
                                if (attribute.Value.ToUpper() == "SSPI" || attribute.Value.ToUpper() == "YES")
                                {
                                    authenticationMode = "WINDOWS";
                                }
                                break;
                            case "AUTHENTICATIONMODE":
                                // "SSPI" maps to WINDOWS. Any other value is kept as written and
                                // later compared in upper case with "SQL" and "WINDOWS", so
                                // "Windows" works, while "Integrated" gives a user-and-password
                                // string without the user-name check.
                                if (attribute.Value.ToUpper() == "SSPI")
                                {
                                    authenticationMode = "WINDOWS";
                                }
                                else
                                {
                                    authenticationMode = attribute.Value;
                                }
                                break;
                        }
                    }
                }
            }
            if (provider != string.Empty)
            {
                // A named provider overrides the caller's type; an unrecognised provider maps to
                // MSSQL.
                dbTypeInFile = Match_Database_Type_From_Provider_Name(provider);
            }
            // A provider that maps to a non-MSSQL type makes this return empty with message "Not
            // Implemented".
            return Format_ConnectionString(dbTypeInFile, server, port, database, authenticationMode, uid, password, out message);
        }

        public static EnumDatabaseType Match_Database_Type_From_Provider_Name(string providerName)
        {
            // Each test is a case-insensitive prefix match, tried in this order, and the first hit
            // wins: "SQLOLEDB.1" gives MSSQL and "MySql.Data" gives MYSQL.
            if (providerName.StartsWith("SQLOLEDB", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.MSSQL;
            }
            if (providerName.StartsWith("SQLNCLI", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.MSSQL;
            }
            if (providerName.StartsWith("MYSQL", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.MYSQL;
            }
            if (providerName.StartsWith("MSDAORA", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.ORACLE;
            }
            if (providerName.StartsWith("OraOLEDB.Oracle", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.ORACLE;
            }
            if (providerName.StartsWith("ORACLE", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.ORACLE;
            }
            if (providerName.StartsWith("CustomDB01", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.CustomDB01;
            }
            if (providerName.StartsWith("CustomDB02", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.CustomDB02;
            }
            if (providerName.StartsWith("CustomDB03", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.CustomDB03;
            }
            if (providerName.StartsWith("CustomDB04", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.CustomDB04;
            }
            if (providerName.StartsWith("CustomDB05", StringComparison.OrdinalIgnoreCase))
            {
                return EnumDatabaseType.CustomDB05;
            }
            // A name matching no prefix, including an empty one, falls back to MSSQL.
            return EnumDatabaseType.MSSQL;
        }
    }
}
