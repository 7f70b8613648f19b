/*
 * NUnit fixture for the sleep study request report. It holds an eForm document id, a template PDF
 * input path and an output path as fields. The one test with a body asserts that the eForm
 * document's EForm-category property list contains an entry whose system name equals the compared
 * string.
 */
using NUnit.Framework;
using org.pdfclown.documents;
using org.pdfclown.documents.contents.composition;
using org.pdfclown.documents.interaction.forms;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.EFormReports.Custom.MelvaRia.SleepStudyRequestOutputDocument
{
    public class SleepStudyRequestGeneratorTests
    {
        private int _eFormDocId = 1;
        private string _inputPath = @"C:\Projects\Git\PelsaRio\Code\PelsaRio.Web\PelsaRio.Web.MvcApp.Ui" +
    @"\PelsaRio.Web.MvcApp.Ui\EFormContent\Reports\SleepStudyRequestOutputDocument.pdf";
        private string _outputPath = @"C:\SleepStudyOutput.pdf";
        Doc _eFormDoc = null;

        [SetUp]
        public void Setup()
        {
            
        }

        [Test]
        public void GenerateReport()
        {
           

        }

        [Test]
        public void AllNotesFieldsExistOnEForm()
        {
            // Exists returns true as soon as one entry matches.
            Assert.IsTrue(_eFormDoc.PropValueAndTypesEForm.Exists(val => val.Property_Type_System_Name == ""));
        }
    }
}
