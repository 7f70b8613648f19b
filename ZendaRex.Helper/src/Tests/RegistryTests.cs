/*
 * Writes a string and a string list under a new HKEY_CURRENT_USER key through RegistryUtility,
 * reads both back, and checks that an absent value reads as an empty string.
 */
using System;
using NUnit.Framework;
using ZendaRex.Helper.Registry;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class RegistryTests
    {
        [Test]
        public void ValuesSetAreReadBack()
        {
            // A fresh GUID per run keeps runs from seeing each other's values.
            string path = @"Software\ZendaRexHelperTests\" + Guid.NewGuid().ToString("N");
            try
            {
                RegistryUtility.SetRegistryKey(Microsoft.Win32.Registry.CurrentUser, path, "Server", "db.local");
                RegistryUtility.SetRegistryKeyList(Microsoft.Win32.Registry.CurrentUser, path, "Recent", new[] { "a", "b" });

                Assert.AreEqual("db.local", RegistryUtility.GetRegistryKey(Microsoft.Win32.Registry.CurrentUser, path, "Server"));
                Assert.AreEqual(new[] { "a", "b" }, RegistryUtility.GetRegistryKeyList(Microsoft.Win32.Registry.CurrentUser, path, "Recent"));
                Assert.AreEqual(string.Empty, RegistryUtility.GetRegistryKey(Microsoft.Win32.Registry.CurrentUser, path, "Missing"));
            }
            finally
            {
                // Passing false lets the cleanup pass quietly when the key was never created.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(path, false);
            }
        }
    }
}
