/*
 * Sets up e-form and email components, inserts one document and sends it through BulkEmailer as a
 * single email item. There are no asserts, so the test passes when no call throws.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.BulkEmail;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    class EmailTests
    {
        [TestCase()]
        public void Test()
        {
            QuickTests.SetupTest();
            QuickTests.SetupIoCloudEFormSettings();
            QuickTests.SetupEmailComponents();

            var doc = QuickTests.InsertDoc_WithCacheUpdateWait();

            var mailer = new BulkEmailer(DesktopContextBase.CurrentSession, 1, DesktopContextBase.CurrentSession.DateTime_Format, "office", false);
            var selectedDocuments = new List<EmailItem>();
            // The list holds one entry, so only the inserted document is passed to SendEmailItems.
            selectedDocuments.Add(new EmailItem() { Document = doc, PropertyChanged = null });
            mailer.SendEmailItems(false, 1, selectedDocuments);
            QuickTests.TearDownTest();
        }
    }
}
