/*
 * Fills a PDF form template with the data of one sleep study request e-form and saves the filled
 * copy. The constructor loads the e-form record by id. Execute opens the template, writes fields,
 * images, banner visibility, two composed text columns on page one and an optional appended notes
 * page, then saves to the output path. The builder and composer fields are shared: each column or
 * page writer replaces them with a new pair bound to one page and rectangle, queues lines, then
 * writes and flushes them before the next writer replaces them. Every value is looked up on the
 * e-form by a fixed system-name string, as text or as a bool.
 */
using System;
using System.Drawing;
using ZendaRex.Helper.Pdf;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.EForms.DataStructs;
using MeltaRex.Domain.EFormReports.Helpers;
using MeltaRex.Domain.Managers;
using org.pdfclown.documents;
using org.pdfclown.documents.contents.composition;
using org.pdfclown.documents.interaction.forms;
using org.pdfclown.files;
using org.pdfclown.objects;

namespace MeltaRex.Domain.EFormReports.Custom.MelvaRia.SleepStudyRequestOutputDocument
{
    public class SleepStudyRequestGenerator
    {
        /// <summary>
        /// Placeholder printed when a looked-up value matches none of the cases in the study-type
        /// switch or the PAP-option switch, and returned by GetEnglishSpeakingPropResult for an
        /// unrecognised English-speaking value.
        /// </summary>
        private const string NOT_FOUND_TEXT = "[EMPTY]";
        /// <summary>
        /// Path of the PDF template that Execute opens; only read there.
        /// </summary>
        private readonly string _inputPath;

        /// <summary>
        /// Path the filled document is saved to at the end of Execute.
        /// </summary>
        private readonly string _outputPath;
        /// <summary>
        /// Reassigned by WriteFirstPageFirstColumn, WriteFirstPageSecondColumn and WriteSecondPage,
        /// so every AddLine goes into the rectangle of whichever pair was created last.
        /// </summary>
        private PdfClownBuilder _clownBuilder;
        /// <summary>
        /// Composer for the page the current builder draws on; it must be flushed before it is
        /// replaced, or its queued content is not written to the page.
        /// </summary>
        private PrimitiveComposer _clownComposer;

        /// <summary>
        /// Document and form are set in Execute and are null before it, so none of the writer
        /// methods can run until Execute has loaded the template.
        /// </summary>
        private Document _clownDoc;
        private Form _clownForm;
        /// <summary>
        /// Loaded once in the constructor; every text and bool lookup in this class goes through
        /// it.
        /// </summary>
        internal EFormDoc _eFormDoc;

        /// <summary>
        /// Left column of page one: x 35, y 240, width 250, height 1000, in the units
        /// PdfClownBuilder takes.
        /// </summary>
        private int FIRST_CUSTOM_BLOCK_HEIGHT = 1000,
            FIRST_CUSTOM_BLOCK_LEFT = 35,
            FIRST_CUSTOM_BLOCK_TOP = 240,
            FIRST_CUSTOM_BLOCK_WIDTH = 250;

        /// <summary>
        /// Right column of page one: same top, width and height as the first block, starting at 315
        /// = 35 + 250 + a 30-unit gap.
        /// </summary>
        private int SECOND_CUSTOM_BLOCK_HEIGHT = 1000,
            SECOND_CUSTOM_BLOCK_LEFT = 315,
            SECOND_CUSTOM_BLOCK_TOP = 240,
            SECOND_CUSTOM_BLOCK_WIDTH = 250;

        /// <summary>
        /// Full-width block on the appended notes page: x 35 and width 565, so it reaches x 600,
        /// starting higher at y 50 because page two has no form fields above it.
        /// </summary>
        private int THIRD_CUSTOM_BLOCK_HEIGHT = 1000,
            THIRD_CUSTOM_BLOCK_LEFT = 35,
            THIRD_CUSTOM_BLOCK_TOP = 50,
            THIRD_CUSTOM_BLOCK_WIDTH = 565;

        /// <summary>
        /// The explicit cast to EFormDoc throws InvalidCastException if the manager returns an
        /// object of another type. No PDF work happens here; nothing is read from disk until
        /// Execute.
        /// </summary>
        public SleepStudyRequestGenerator(SessionBase session, string inputPath, string outputPath, int eFormId)
        {
            _inputPath = inputPath;
            _outputPath = outputPath;

            var bl = new BLDocumentManager(session);
            _eFormDoc = (EFormDoc) bl.Read_Document_Info_ByID(eFormId);
        }

        public string UrlResult { get; set; }

        /// <summary>
        /// Order matters: the template must be loaded before WriteReport, because every writer uses
        /// _clownDoc and _clownForm, and Save runs last so it sees every change made in memory.
        /// </summary>
        public void Execute()
        {
            // The pdfclown File type, not System.IO.File; both document and form are taken from
            // it.
            var inputFile = new File(_inputPath);
            _clownDoc = inputFile.Document;
            _clownForm = _clownDoc.Form;

            // A template without a form makes Execute return early, so nothing is written and no
            // output file is saved.
            if (!_clownForm.Exists())
                return;

            // All writing happens on the in-memory document; if a writer throws, the save below is
            // skipped.
            WriteReport();
            // Saves the input File object, which now holds the modified document, to the output
            // path.
            PdfClownHelper.Save(inputFile, _outputPath);
        }

        private void WriteReport()
        {
            // Static fields and images come first; the custom fields and banners below then
            // override or hide specific named fields.
            EFormReportHelper.WriteStaticFormFields(_clownForm, _eFormDoc.PropValueAndTypes, true);
            EFormReportHelper.WriteJpegImages(_clownForm, _eFormDoc.PropValueAndTypes);
            // Custom fields and banners are set before any composed text, and the notes page runs
            // last because it appends a page.
            WriteCustomFormFields();
            WriteFirstPageFirstColumn();
            WriteFirstPageSecondColumn();
            // Runs after both first-page columns; it may add a page, and it replaces the shared
            // builder and composer.
            WriteSecondPage();
        }

        private void WriteSecondPage()
        {
            // When all eight notes properties are blank, no page is appended and the output keeps
            // the template's page count.
            if (DocHasNoNotes())
                return;

            // A new A4 page is appended at the end of the document.
            var page = new Page(_clownDoc, PageFormat.GetSize(PageFormat.SizeEnum.A4));
            _clownDoc.Pages.Add(page);

            // Pages[1] is the document's second page; with a one-page template that is the page
            // just added.
            _clownComposer = new PrimitiveComposer(_clownDoc.Pages[1]);
            _clownBuilder = new PdfClownBuilder(_clownComposer,
                new RectangleF(THIRD_CUSTOM_BLOCK_LEFT, THIRD_CUSTOM_BLOCK_TOP, THIRD_CUSTOM_BLOCK_WIDTH,
                    THIRD_CUSTOM_BLOCK_HEIGHT));

            // Each notes section is written only when its text is not null, empty or whitespace,
            // so the fixed order here sets the order on the page and skipped sections leave no
            // gap.
            if (!string.IsNullOrWhiteSpace(GetSplitStudyNotes()))
                WriteNotes("SPLIT STUDY NOTES", "SleepStudyRequest-AimOfStudy-SplitStudy-Notes");

            if (!string.IsNullOrWhiteSpace(GetPAPOptionsNotes()))
                WriteNotes("PAP OPTIONS NOTES", "SleepStudyRequest-PAPOptions-Notes");

            if (!string.IsNullOrWhiteSpace(GetPAPOptionsPhase1Notes()))
                WriteNotes("PAP OPTIONS PHASE 1 NOTES", "SleepStudyRequest-PAPOptionsPhase1-Notes");

            if (!string.IsNullOrWhiteSpace(GetPAPOptionsPhase2Notes()))
                WriteNotes("PAP OPTIONS PHASE 2 NOTES", "SleepStudyRequest-PAPOptionsPhase2-Notes");

            if (!string.IsNullOrWhiteSpace(GetPAPOptionsPhase3Notes()))
                WriteNotes("PAP OPTIONS PHASE 3 NOTES", "SleepStudyRequest-PAPOptionsPhase3-Notes");

            if (!string.IsNullOrWhiteSpace(GetKnownHealthProblemsNotes()))
                WriteNotes("KNOWN HEALTH PROBLEMS NOTES", "SleepStudyRequest-KnownHealthProblems-Notes");

            if (!string.IsNullOrWhiteSpace(GetSpecialNeedsNotes()))
                WriteNotes("SPECIAL NEEDS NOTES", "SleepStudyRequest-SpecialNeeds-Notes");

            if (!string.IsNullOrWhiteSpace(GetStudyOptionsNotes()))
                WriteNotes("STUDY OPTIONS NOTES", "SleepStudyRequest-StudyOptions-Notes");

            // WriteAllToPdf lays the queued lines into the rectangle and Flush commits the
            // composer's content to the page; without both, nothing queued above would appear.
            _clownBuilder.WriteAllToPdf();
            _clownComposer.Flush();
        }

        /// <summary>
        /// Writes a heading and a blank line, then one styled line per entry that
        /// GetTextPropResulAsStringLines returns for the property, and a closing blank line that
        /// separates it from the next section. Blank or whitespace entries become break lines, so
        /// paragraph spacing is kept: entries "a", "", "b" produce text a, a break line, then text
        /// b.
        /// </summary>
        private void WriteNotes(string title, string propTypeSystemName)
        {
            _clownBuilder.AddLine(new PdfClownText(title, new Heading2Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
            var lines = _eFormDoc.GetTextPropResulAsStringLines(propTypeSystemName);
            foreach (var line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    _clownBuilder.AddLine(new PdfClownBreakLine());
                    continue;
                }

                _clownBuilder.AddLine(new PdfClownText(line, new Standard2Style(_clownDoc)));
            }

            _clownBuilder.AddLine(new PdfClownBreakLine());
        }

        /// <summary>
        /// True only when every one of the eight notes values is null, empty or whitespace; it
        /// checks the same eight system names WriteSecondPage tests one by one, so the two lists
        /// must change together.
        /// </summary>
        private bool DocHasNoNotes()
        {
            if (string.IsNullOrWhiteSpace(GetSplitStudyNotes()) &&
                string.IsNullOrWhiteSpace(GetPAPOptionsNotes()) &&
                string.IsNullOrWhiteSpace(GetPAPOptionsPhase1Notes()) &&
                string.IsNullOrWhiteSpace(GetPAPOptionsPhase2Notes()) &&
                string.IsNullOrWhiteSpace(GetPAPOptionsPhase3Notes()) &&
                string.IsNullOrWhiteSpace(GetKnownHealthProblemsNotes()) &&
                string.IsNullOrWhiteSpace(GetSpecialNeedsNotes()) &&
                string.IsNullOrWhiteSpace(GetStudyOptionsNotes()))
                return true;

            return false;
        }

        /// <summary>
        /// Each of these getters returns the raw text of one notes property; WriteSecondPage and
        /// DocHasNoNotes both call them, so each value is fetched more than once.
        /// </summary>
        private string GetSplitStudyNotes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-SplitStudy-Notes");
        }

        private string GetPAPOptionsNotes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions-Notes");
        }

        private string GetPAPOptionsPhase1Notes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptionsPhase1-Notes");
        }

        private string GetPAPOptionsPhase2Notes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptionsPhase2-Notes");
        }

        private string GetPAPOptionsPhase3Notes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptionsPhase3-Notes");
        }

        private string GetKnownHealthProblemsNotes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-KnownHealthProblems-Notes");
        }

        private string GetSpecialNeedsNotes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-SpecialNeeds-Notes");
        }

        private string GetStudyOptionsNotes()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-StudyOptions-Notes");
        }


        /// <summary>
        /// Builds a fresh composer on page one (index 0), bound to the left-column rectangle,
        /// writes the study-type block into it and flushes it.
        /// </summary>
        private void WriteFirstPageFirstColumn()
        {
            // A new composer per column means each column is laid out and flushed on its own, even
            // though both columns draw on the same page.
            _clownComposer = new PrimitiveComposer(_clownDoc.Pages[0]);
            _clownBuilder = new PdfClownBuilder(_clownComposer, new RectangleF(FIRST_CUSTOM_BLOCK_LEFT,
                FIRST_CUSTOM_BLOCK_TOP, FIRST_CUSTOM_BLOCK_WIDTH, FIRST_CUSTOM_BLOCK_HEIGHT));

            WriteTypeOfStudyCustomBlock();

            _clownBuilder.WriteAllToPdf();
            _clownComposer.Flush();
        }

        /// <summary>
        /// Same pattern as the first column, on page one again, but using the right-column
        /// rectangle and the special-needs, health and study-options content.
        /// </summary>
        private void WriteFirstPageSecondColumn()
        {
            _clownComposer = new PrimitiveComposer(_clownDoc.Pages[0]);
            _clownBuilder = new PdfClownBuilder(_clownComposer, new RectangleF(SECOND_CUSTOM_BLOCK_LEFT,
                SECOND_CUSTOM_BLOCK_TOP, SECOND_CUSTOM_BLOCK_WIDTH, SECOND_CUSTOM_BLOCK_HEIGHT));

            WriteSpecialNeedsCustomBlock();
            _clownBuilder.WriteAllToPdf();
            _clownComposer.Flush();
        }


        /// <summary>
        /// The left column holds only the study-type details chosen by the aim of study.
        /// </summary>
        private void WriteTypeOfStudyCustomBlock()
        {
            WriteTypeOfStudyDetails();
        }

        /// <summary>
        /// Sets the vertical order of the right column: special needs, health issues, then study
        /// options, which end with prescriptions.
        /// </summary>
        private void WriteSpecialNeedsCustomBlock()
        {
            WriteSpecialNeedsHeader();
            WriteSpecialNeeds();
            WriteHealthIssuesHeader();
            WriteHealthIssues();
            WriteStudyOptionsHeader();
            WriteStudyOptions();
        }


        /// <summary>
        /// Used only for a Flow Study. The suspected-diagnosis line is left out when the value is
        /// null or empty.
        /// </summary>
        private void WriteAimOfStudy()
        {
            var clinicalSuspicion =
                _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-FlowStudy-ClinicalSuspicion");

            if (!string.IsNullOrEmpty(clinicalSuspicion))
                _clownBuilder.AddLine(new PdfClownText("Suspected Diagnosis: " + clinicalSuspicion,
                    new Standard1Style(_clownDoc)));
        }

        private void WriteAimOfStudyHeader()
        {
            _clownBuilder.AddLine(new PdfClownText("AIM OF STUDY", new Heading2Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
        }


        /// <summary>
        /// Prints a label for each of the twelve study-option checkboxes whose value counts as
        /// checked, then the prescriptions section.
        /// </summary>
        private void WriteStudyOptions()
        {
            WritePropResultIfChecked("Mandibular Advancement Splint (MAS)",
                "SleepStudyRequest-StudyOptions-MandibularAdvancementSplint");
            WritePropResultIfChecked("Provent", "SleepStudyRequest-StudyOptions-Provent");
            WritePropResultIfChecked("Nightshift", "SleepStudyRequest-StudyOptions-Nightshift");
            WritePropResultIfChecked("Extra EEG", "SleepStudyRequest-StudyOptions-ExtraEEG");
            WritePropResultIfChecked("Oesophageal Pressure", "SleepStudyRequest-StudyOptions-OesophagealPressure");
            WritePropResultIfChecked("TcCO2", "SleepStudyRequest-StudyOptions-TcCO2");
            WritePropResultIfChecked("SpO2 Target", "SleepStudyRequest-StudyOptions-SpO2Target");
            WritePropResultIfChecked("Keep Video", "SleepStudyRequest-StudyOptions-KeepVideo");
            WritePropResultIfChecked("ABGS/CBG", "SleepStudyRequest-StudyOptions-ABGSCBG");
            WritePropResultIfChecked("Room with a window essential",
                "SleepStudyRequest-StudyOptions-RoomWithAWindowEssential");
            WritePropResultIfChecked("Overnight Analysis", "SleepStudyRequest-StudyOptions-OvernightAnalysis");
            WritePropResultIfChecked("Study Options Other", "SleepStudyRequest-StudyOptions-Other");

            WritePrescriptions();
        }

        /// <summary>
        /// Reads the sedation and alcohol choices and decides whether a prescriptions section is
        /// printed at all.
        /// </summary>
        private void WritePrescriptions()
        {
            var sedation = _eFormDoc.GetTextPropResult("SleepStudyRequest-StudyOptions-Prescriptions-Sedation");
            var alcohol = _eFormDoc.GetTextPropResult("SleepStudyRequest-StudyOptions-Prescriptions-Alcohol");

            // The section is skipped only when both values equal the nil strings exactly; a null
            // or empty value also differs from them. Example: sedation "Nil Sedation" and alcohol
            // "" gives a header, the line "Nil Sedation", no alcohol line, and the closing note.
            if (sedation != "Nil Sedation" || alcohol != "Nil Alcohol")
            {
                WritePrescriptionsHeader();

                if (!string.IsNullOrEmpty(sedation))
                    _clownBuilder.AddLine(new PdfClownText(sedation, new Standard1Style(_clownDoc)));

                if (!string.IsNullOrEmpty(alcohol))
                    _clownBuilder.AddLine(new PdfClownText(alcohol, new Standard1Style(_clownDoc)));

                WritePrescriptionBlock();
            }
        }

        /// <summary>
        /// Fixed note split across four AddLine calls, each call giving one line in the column, set
        /// in italic after a blank line.
        /// </summary>
        private void WritePrescriptionBlock()
        {
            _clownBuilder.AddLine(new PdfClownBreakLine());
            _clownBuilder.AddLine(new PdfClownText("Note: Sedatives and in-lab alcohol ingestion",
                new StandardItalic1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("must be prescribed by the doctor and",
                new StandardItalic1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("noted by the sleep scientist stating the time",
                new StandardItalic1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("given in the polysomnography log",
                new StandardItalic1Style(_clownDoc)));
        }

        /// <summary>
        /// Blank lines on both sides of the heading separate it from the study options above and
        /// the values below.
        /// </summary>
        private void WritePrescriptionsHeader()
        {
            _clownBuilder.AddLine(new PdfClownBreakLine());
            _clownBuilder.AddLine(new PdfClownText("PRESCRIPTIONS", new Heading2Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
        }

        /// <summary>
        /// Prints the label when the property text is "YES", "CHECKED" or "TRUE" in any letter
        /// case, compared after ToUpper; any other value, such as "No" or "", prints nothing.
        /// </summary>
        private void WritePropResultIfChecked(string text, string propName)
        {
            var result = _eFormDoc.GetTextPropResult(propName);

            if (result.ToUpper() == "YES" || result.ToUpper() == "CHECKED" || result.ToUpper() == "TRUE")
                _clownBuilder.AddLine(new PdfClownText(text, new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// Prints checked items from six groups in this order; there are no per-group headings,
        /// only the single HEALTH ISSUES heading above.
        /// </summary>
        private void WriteHealthIssues()
        {
            WriteKnownSleepDisorders();
            WriteNeuroMuscular();
            WriteChronicLungDiesase();
            WriteHealthIssuesOther();
            WriteCardiovascularDisease();
            WriteMentalHealthDisorders();
        }

        /// <summary>
        /// Seven known-sleep-disorder checkboxes, each printed by label only when checked.
        /// </summary>
        private void WriteKnownSleepDisorders()
        {
            WritePropResultIfChecked("RLSPLMS", "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-RLSPLMS");
            WritePropResultIfChecked("Insomnia", "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-Insomnia");
            WritePropResultIfChecked("Narcolepsy",
                "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-Narcolepsy");
            WritePropResultIfChecked("Parasomnia",
                "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-Parasomnia");
            WritePropResultIfChecked("Sleep Hypoventilation",
                "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-SleepHypoventilation");
            WritePropResultIfChecked("Circadian Rhythm Disorder",
                "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-CircadianRhythmDisorder");
            WritePropResultIfChecked("Known Sleep Disorders Other",
                "SleepStudyRequest-KnownHealthProblems-KnownSleepDisorders-Other");
        }

        /// <summary>
        /// Two neuromuscular checkboxes are printed here.
        /// </summary>
        private void WriteNeuroMuscular()
        {
            WritePropResultIfChecked("Motor Neurone Disease",
                "SleepStudyRequest-KnownHealthProblems-Neuromuscular-MotorNeuroneDisease");
            WritePropResultIfChecked("Musculardystrophy",
                "SleepStudyRequest-KnownHealthProblems-Neuromuscular-Musculardystrophy");
        }

        /// <summary>
        /// Prints the Other item before COPD, so that order shows in the column.
        /// </summary>
        private void WriteChronicLungDiesase()
        {
            WritePropResultIfChecked("Chronic Lung Disease Other",
                "SleepStudyRequest-KnownHealthProblems-ChronicLungDisease-Other");
            WritePropResultIfChecked("COPD", "SleepStudyRequest-KnownHealthProblems-ChronicLungDisease-COPD");
        }

        /// <summary>
        /// Reads the KnownHealthProblems-Other properties for the printed list.
        /// </summary>
        private void WriteHealthIssuesOther()
        {
            WritePropResultIfChecked("Diabetes Mellitus", "SleepStudyRequest-KnownHealthProblems-Other-DiabetesMellitus");
            WritePropResultIfChecked("Kyphoscoliosis", "SleepStudyRequest-KnownHealthProblems-Other-Kyphoscoliosis");
            WritePropResultIfChecked("Cancer", "SleepStudyRequest-KnownHealthProblems-Other-Cancer");
            WritePropResultIfChecked("Chronic Pain", "SleepStudyRequest-KnownHealthProblems-Other-ChronicPain");
        }

        /// <summary>
        /// Six cardiovascular checkboxes, printed with the labels given here.
        /// </summary>
        private void WriteCardiovascularDisease()
        {
            WritePropResultIfChecked("Hyper Tension",
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-Hypertension");
            WritePropResultIfChecked("Coronary Artery Disease",
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-CoronaryArteryDisease");
            WritePropResultIfChecked("Atrial Fibrillation",
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-AtrialFibrillation");
            WritePropResultIfChecked("Heart Failure",
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-HeartFailure");
            WritePropResultIfChecked("Cerebrovascular Disease",
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-CerebrovascularDisease");
            WritePropResultIfChecked("Cardiovascular Disease Other",
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-Other");
        }

        /// <summary>
        /// Seven mental-health checkboxes, printed by label when checked.
        /// </summary>
        private void WriteMentalHealthDisorders()
        {
            WritePropResultIfChecked("Depression",
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Depression");
            WritePropResultIfChecked("Anxiety", "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Anxiety");
            WritePropResultIfChecked("Schizophrenia",
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Schizophrenia");
            WritePropResultIfChecked("Bipolar Disorder",
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-BipolarDisorder");
            WritePropResultIfChecked("Post Traumatic Stress",
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-PostTraumaticStress");
            WritePropResultIfChecked("Psychosis",
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Psychosis");
            WritePropResultIfChecked("Mental Health Disorders Other",
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Other");
        }


        /// <summary>
        /// Blank line first, so the heading stands apart from the special-needs lines above it.
        /// </summary>
        private void WriteHealthIssuesHeader()
        {
            _clownBuilder.AddLine(new PdfClownBreakLine());
            _clownBuilder.AddLine(new PdfClownText("HEALTH ISSUES", new Heading2Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
        }

        /// <summary>
        /// Separates the study options from the health issues above with a blank line before and
        /// after the heading.
        /// </summary>
        private void WriteStudyOptionsHeader()
        {
            _clownBuilder.AddLine(new PdfClownBreakLine());
            _clownBuilder.AddLine(new PdfClownText("STUDY OPTIONS", new Heading2Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
        }

        /// <summary>
        /// The MicroAlert field is hidden when the flag is false; when true it is left as the
        /// template has it.
        /// </summary>
        private void ToggleVisibilityOfMicroAlertBanner()
        {
            var isMicroAlert = IsMicroAlert();
            if (!isMicroAlert)
                PdfClownHelper.HideFormField(_clownForm, "MicroAlert");
        }

        private bool IsMicroAlert()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-Microalert");
        }

        /// <summary>
        /// The Complex field is hidden unless one of two rule sets holds: a Bilevel or ASV option
        /// or a split study, or a Flow or PAP study together with any complexity reason.
        /// </summary>
        private void ToggleVisibilityOfComplexBanner()
        {
            var shouldShowComplexBanner = ComplexConditionIsValid() || OtherComplexConditionIsValid();

            if (!shouldShowComplexBanner)
                PdfClownHelper.HideFormField(_clownForm, "Complex");
        }

        /// <summary>
        /// First rule set: a Bilevel or ASV PAP option, or a Split Study aim.
        /// </summary>
        private bool ComplexConditionIsValid()
        {
            return IsBiLevelOrASVSelected() || IsSplitStudySelected();
        }

        /// <summary>
        /// Second rule set: both must hold, a Flow or PAP aim and at least one complexity reason.
        /// </summary>
        private bool OtherComplexConditionIsValid()
        {
            return IsFlowOrPapSelected() && IsAnyReasonForComplexityOptionSelected();
        }

        /// <summary>
        /// Exact, case-sensitive match on the aim of study; any other value, including "Split
        /// Study" or null, gives false.
        /// </summary>
        private bool IsFlowOrPapSelected()
        {
            switch (_eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy"))
            {
                    case "Flow Study" : return true;
                    case "PAP Study": return true;
            }
            return false;
        }

        /// <summary>
        /// True when any of eleven reasons holds; the || chain stops at the first true one.
        /// </summary>
        private bool IsAnyReasonForComplexityOptionSelected()
        {
            if (IsTcCO2Selected() ||
                IsInpatient() ||
                HasSpecialNeedsProblems() ||
                HasLimitedMobilityProblems() ||
                IsMorbidlyObese() ||
                HasOesophagealPressure() ||
                HasABG() ||
                HasBlindness() ||
                IsProfoundlyDeaf() ||
                HasWeightOver200() ||
                IsMicroAlert())
                return true;
            return false;
        }

        private bool HasABG()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-StudyOptions-ABGSCBG");
        }

        private bool HasOesophagealPressure()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-StudyOptions-OesophagealPressure");
        }

        /// <summary>
        /// Delegates to HasBMIOver40, which tests the BMI band string "&gt;50".
        /// </summary>
        private bool IsMorbidlyObese()
        {
            return HasBMIOver40();
        }

        /// <summary>
        /// Any value other than exactly "Nil" counts as a special need, including null or empty, so
        /// an unanswered field gives true.
        /// </summary>
        private bool HasSpecialNeedsProblems()
        {
            var resultText = _eFormDoc.GetTextPropResult("SleepStudyRequest-SpecialNeeds");
            if (resultText != "Nil")
                return true;

            return false;
        }

        /// <summary>
        /// Exact match on the patient type "Inpatient".
        /// </summary>
        private bool IsInpatient()
        {
            if (_eFormDoc.GetTextPropResult("SleepStudyRequest-PatientDetails-PatientType") == "Inpatient")
                return true;
            return false;
        }

        private bool IsTcCO2Selected()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-StudyOptions-TcCO2");
        }

        /// <summary>
        /// Exact match on the aim "Split Study".
        /// </summary>
        private bool IsSplitStudySelected()
        {
            var studyAimType = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy");
            if (studyAimType == "Split Study")
                return true;
            return false;
        }

        /// <summary>
        /// Reads the property whose system name ends in PAPOptions1; only the exact values
        /// "Bilevel" and "ASV" give true.
        /// </summary>
        private bool IsBiLevelOrASVSelected()
        {
            switch (_eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-PAPOptions1"))
            {
                case "Bilevel":
                    return true;
                case "ASV":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The CategoryB field is hidden unless at least one minor medical condition is found.
        /// </summary>
        private void ToggleVisibilityOfCategoryBbanner()
        {
            var shouldShowCategoryBBanner = IsMinorMedicalProblemsNotComplex();
            if (!shouldShowCategoryBBanner)
                PdfClownHelper.HideFormField(_clownForm, "CategoryB");
        }

        /// <summary>
        /// True when any of eight checks holds, evaluated left to right and stopping at the first
        /// true one.
        /// </summary>
        private bool IsMinorMedicalProblemsNotComplex()
        {
            if (HasBMI45to49() ||
                HasLimitedMobilityProblems() ||
                HasMentalHealthProblems() ||
                HasBlindness() ||
                IsProfoundlyDeaf() ||
                IsNonEnglishSpeaking() ||
                HasUnderlyingHealthProblems() ||
                IsPrisonerWithGuardEscorts())
                return true;
            return false;
        }

        /// <summary>
        /// Exact match on the patient type "Prisoner".
        /// </summary>
        private bool IsPrisonerWithGuardEscorts()
        {
            if (_eFormDoc.GetTextPropResult("SleepStudyRequest-PatientDetails-PatientType") == "Prisoner")
                return true;
            return false;
        }

        /// <summary>
        /// Combines four groups of underlying conditions; any one makes this true.
        /// </summary>
        private bool HasUnderlyingHealthProblems()
        {
            if (HasNeuromuscularProblems() ||
                HasChronicLungDiseaseProblems() ||
                HasOtherHealthProblems() ||
                HasCardiovascularDiseaseProblems())
                return true;

            return false;
        }

        /// <summary>
        /// Each of the six cardiovascular flags is tested in turn, and the first true one returns
        /// at once.
        /// </summary>
        private bool HasCardiovascularDiseaseProblems()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-Hypertension"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-CoronaryArteryDisease"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-AtrialFibrillation"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-HeartFailure"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-CerebrovascularDisease"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-CardiovascularDisease-Other"))
                return true;
            return false;
        }

        /// <summary>
        /// These four flags are read from PatientDetails system names.
        /// </summary>
        private bool HasOtherHealthProblems()
        {
            if (HasChronicPain())
                return true;
            if (HasCancer())
                return true;
            if (HasDiabetesKyphoscoliosis())
                return true;
            if (HasDiabetesMellitus())
                return true;
            return false;
        }

        private bool HasDiabetesMellitus()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-DiabetesMellitus"))
                return true;
            return false;
        }

        private bool HasDiabetesKyphoscoliosis()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-Kyphoscoliosis"))
                return true;
            return false;
        }

        private bool HasCancer()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-Cancer"))
                return true;
            return false;
        }

        private bool HasChronicPain()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-ChronicPain"))
                return true;
            return false;
        }

        /// <summary>
        /// COPD or the Other lung-disease flag.
        /// </summary>
        private bool HasChronicLungDiseaseProblems()
        {
            if (HasCronicLungDisease())
                return true;
            if (HasChronicLungDiesaseOther())
                return true;

            return false;
        }

        private bool HasChronicLungDiesaseOther()
        {
            if (
                _eFormDoc.GetBoolValueFromEFormProperty(
                    "SleepStudyRequest-KnownHealthProblems-ChronicLungDisease-Other"))
                return true;

            return false;
        }

        private bool HasCronicLungDisease()
        {
            if (
                _eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-KnownHealthProblems-ChronicLungDisease-COPD")
            )
                return true;
            return false;
        }

        /// <summary>
        /// Three neuromuscular flags, including an Other flag that WriteNeuroMuscular does not
        /// print.
        /// </summary>
        private bool HasNeuromuscularProblems()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-Neuromuscular-MotorNeuroneDisease"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-Neuromuscular-Musculardystrophy"))
                return true;
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-KnownHealthProblems-Neuromuscular-Other"))
                return true;

            return false;
        }

        /// <summary>
        /// This compares against the raw property value, not the output of
        /// GetEnglishSpeakingPropResult.
        /// </summary>
        private bool IsNonEnglishSpeaking()
        {
            // Only the exact text "No English" counts; "Limited English" does not.
            if (_eFormDoc.GetTextPropResult("SleepStudyRequest-PatientDetails-EnglishSpeaking") == "No English")
                return true;
            return false;
        }


        private bool IsProfoundlyDeaf()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-ProfoundlyDeaf"))
                return true;
            return false;
        }

        private bool HasBlindness()
        {
            if (_eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-PatientDetails-Blind"))
                return true;
            return false;
        }


        /// <summary>
        /// The bool is read from the PatientDetails property whose name ends in
        /// ProfoundlyWeightOver200kg.
        /// </summary>
        private bool HasWeightOver200()
        {
            if (
                _eFormDoc.GetBoolValueFromEFormProperty(
                    "SleepStudyRequest-PatientDetails-ProfoundlyWeightOver200kg"))
                return true;
            return false;
        }

        /// <summary>
        /// Any of the seven mental-health flags makes this true; they are the same system names
        /// WriteMentalHealthDisorders prints.
        /// </summary>
        private bool HasMentalHealthProblems()
        {
            if (HasDepression() ||
                HasAnxiety() ||
                HasSchizophrenia() ||
                HasBipolarDisorder() ||
                HasPostTrumaticStress() ||
                HasPsychosis() ||
                HasOtherMentalHealthDisorder())
                return true;

            return false;
        }

        private bool HasOtherMentalHealthDisorder()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Other");
        }

        private bool HasPsychosis()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Psychosis");
        }

        private bool HasPostTrumaticStress()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-PostTraumaticStress");
        }

        private bool HasBipolarDisorder()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-BipolarDisorder");
        }

        private bool HasSchizophrenia()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Schizophrenia");
        }

        private bool HasAnxiety()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Anxiety");
        }

        private bool HasDepression()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty(
                "SleepStudyRequest-KnownHealthProblems-MentalHealthDisorders-Depression");
        }

        /// <summary>
        /// As with special needs, any value other than exactly "Nil", including null or empty,
        /// counts as limited mobility.
        /// </summary>
        private bool HasLimitedMobilityProblems()
        {
            var resultText = _eFormDoc.GetTextPropResult("SleepStudyRequest-SpecialNeeds-LimitedMobility");
            if (resultText != "Nil")
                return true;

            return false;
        }

        /// <summary>
        /// Matches the BMI band string "45-50" exactly; the value is a band label, not a parsed
        /// number.
        /// </summary>
        private bool HasBMI45to49()
        {
            var bmiValue = _eFormDoc.GetTextPropResult("SleepStudyRequest-PatientDetails-BMI");
            if (bmiValue == "45-50")
                return true;

            return false;
        }

        /// <summary>
        /// Matches the band string "&gt;50" exactly; no numeric comparison is made.
        /// </summary>
        private bool HasBMIOver40()
        {
            var bmiValue = _eFormDoc.GetTextPropResult("SleepStudyRequest-PatientDetails-BMI");
            if (bmiValue == ">50")
                return true;
            return false;
        }

        /// <summary>
        /// Prints the English-speaking line only when GetEnglishSpeakingPropResult is non-empty,
        /// then three checkbox labels, then the special-needs and limited-mobility texts as stored
        /// unless they are empty or "Nil". Example: SpecialNeeds "Wheelchair" and LimitedMobility
        /// "Nil" print only "Wheelchair".
        /// </summary>
        private void WriteSpecialNeeds()
        {
            var resultText = GetEnglishSpeakingPropResult();
            if (!string.IsNullOrEmpty(resultText))
                _clownBuilder.AddLine(new PdfClownText(resultText, new Standard1Style(_clownDoc)));

            WritePropResultIfChecked("Profoundly Deaf", "SleepStudyRequest-PatientDetails-ProfoundlyDeaf");
            WritePropResultIfChecked("Blind", "SleepStudyRequest-PatientDetails-Blind");
            WritePropResultIfChecked("Weight > 200Kg", "SleepStudyRequest-PatientDetails-ProfoundlyWeightOver200kg");

            resultText = _eFormDoc.GetTextPropResult("SleepStudyRequest-SpecialNeeds");

            if (!string.IsNullOrEmpty(resultText) && resultText != "Nil")
                _clownBuilder.AddLine(new PdfClownText(resultText, new Standard1Style(_clownDoc)));

            resultText = _eFormDoc.GetTextPropResult("SleepStudyRequest-SpecialNeeds-LimitedMobility");
            if (!string.IsNullOrEmpty(resultText) && resultText != "Nil")
                _clownBuilder.AddLine(new PdfClownText(resultText, new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// Maps "Yes", "Limited English" and "No English" to an empty string, so nothing is printed
        /// for them; any other value, null included, returns the "[EMPTY]" placeholder.
        /// </summary>
        private string GetEnglishSpeakingPropResult()
        {
            switch (_eFormDoc.GetTextPropResult("SleepStudyRequest-PatientDetails-EnglishSpeaking"))
            {
                case "Yes":
                    return string.Empty;
                case "Limited English":
                    return string.Empty;
                case "No English":
                    return string.Empty;
            }

            return NOT_FOUND_TEXT;
        }

        private void WriteSpecialNeedsHeader()
        {
            _clownBuilder.AddLine(new PdfClownText("SPECIAL NEEDS", new Heading2Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
        }

        /// <summary>
        /// Sets two fields, then applies the three banner rules, each of which can only hide its
        /// field.
        /// </summary>
        private void WriteCustomFormFields()
        {
            PdfClownHelper.SetFormField(_clownForm, "TypeOfStudy", GetRequestTypePropResult(), true);
            // The date is the local current date, two-digit day and month and four-digit year; in
            // a .NET custom format "/" is the culture's date separator, so a culture using "."
            // prints dots.
            PdfClownHelper.SetFormField(_clownForm, "RequestDate", DateTime.Now.ToString("dd/MM/yyyy"), true);

            ToggleVisibilityOfMicroAlertBanner();
            ToggleVisibilityOfComplexBanner();
            ToggleVisibilityOfCategoryBbanner();
        }


        /// <summary>
        /// Picks the left-column content from the aim of study; an unmatched value prints the
        /// placeholder alone.
        /// </summary>
        private void WriteTypeOfStudyDetails()
        {
            switch (_eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy"))
            {
                case "Flow Study":
                    WriteFlowStudy();
                    break;
                case "PAP Study":
                    // The empty phase makes the option key
                    // "SleepStudyRequest-AimOfStudy-PAPOptions", and the CPAP, Bilevel or ASV
                    // section gets its own heading.
                    WritePAPStudy(string.Empty, true);
                    break;
                case "Split Study":
                    WriteSplitStudy();
                    break;
                default:
                    _clownBuilder.AddLine(new PdfClownText(NOT_FOUND_TEXT, new Standard1Style(_clownDoc)));
                    break;
            }
        }

        private void WriteFlowStudy()
        {
            WriteAimOfStudyHeader();
            WriteAimOfStudy();
        }

        /// <summary>
        /// The key is built by appending the phase: "" reads "...PAPOptions" and "Phase2" reads
        /// "...PAPOptionsPhase2". A split study passes false for isShowHeader because it prints its
        /// own "PHASE n" heading.
        /// </summary>
        private void WritePAPStudy(string phase, bool isShowHeader)
        {
            switch (_eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-PAPOptions" + phase))
            {
                case "CPAP":
                    WriteCPAP(phase, isShowHeader);
                    break;
                case "Bilevel":
                    WriteBilevel(phase, isShowHeader);
                    break;
                case "ASV":
                    WriteASV(phase, isShowHeader);
                    break;
                default:
                    _clownBuilder.AddLine(new PdfClownText(NOT_FOUND_TEXT, new Standard1Style(_clownDoc)));
                    break;
            }
        }

        /// <summary>
        /// Prints the CPAP titration line, the EPAP range and pressure support when present, and
        /// the MSLT or MWT request type; of the three PAP modes, only CPAP prints that request-type
        /// line.
        /// </summary>
        private void WriteCPAP(string phase, bool isShowHeader)
        {
            if (isShowHeader)
            {
                _clownBuilder.AddLine(new PdfClownText("SIMPLE POSITIVE AIRWAY PRESSURE",
                    new Heading2Style(_clownDoc)));
                _clownBuilder.AddLine(new PdfClownBreakLine());
            }

            _clownBuilder.AddLine(new PdfClownText("Titration method: CPAP", new Standard1Style(_clownDoc)));

            WriteEPAPRange(phase);
            WritePressureSupport(phase);
            WriteMSLTorMTWRequestType();
        }

        /// <summary>
        /// All five Bilevel lines are printed even when a value is empty, giving for example "IPAP:
        /// " with nothing after it.
        /// </summary>
        private void WriteBilevel(string phase, bool isShowHeader)
        {
            if (isShowHeader)
            {
                _clownBuilder.AddLine(new PdfClownText("Bilevel", new Heading2Style(_clownDoc)));
                _clownBuilder.AddLine(new PdfClownBreakLine());
            }

            _clownBuilder.AddLine(new PdfClownText("IPAP: " + GetIPAP(phase), new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("EPAP: " + GetEPAP(phase), new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("Rate: " + GetBreathRate(phase), new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("Mode: " + GetMode(phase), new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("Volume Assured: " + GetVolumeAssured(phase),
                new Standard1Style(_clownDoc)));
        }


        /// <summary>
        /// Prints four labelled ASV lines under an optional heading; unlike CPAP, empty values are
        /// not skipped.
        /// </summary>
        private void WriteASV(string phase, bool isShowHeader)
        {
            if (isShowHeader)
            {
                _clownBuilder.AddLine(new PdfClownText("ASV", new Heading2Style(_clownDoc)));
                _clownBuilder.AddLine(new PdfClownBreakLine());
            }

            _clownBuilder.AddLine(new PdfClownText("ASV: " + GetAsvMode(phase), new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("Pressure Start: " + GetPressureStart(phase),
                new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("Pressure Range: " + GetPressureRange(phase),
                new Standard1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownText("Pressure Relief: " + GetPressureRange(phase),
                new Standard1Style(_clownDoc)));
        }

        private string GetPressureRange(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions-PAPStudy-ASV-PressureRange");
        }

        private string GetPressureStart(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions-PAPStudy-ASV-PressureStart");
        }

        /// <summary>
        /// Built with the phase between "PAPOptions" and "-PAPStudy", for example
        /// "SleepStudyRequest-PAPOptionsPhase2-PAPStudy-ASV-Mode"; unlike the option key, it has no
        /// "AimOfStudy" segment.
        /// </summary>
        private string GetAsvMode(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-PAPStudy-ASV-Mode");
        }

        /// <summary>
        /// Bilevel keys follow one pattern, "SleepStudyRequest-PAPOptions" + phase + "-Bilevel-" +
        /// field; with phase "" this gives "SleepStudyRequest-PAPOptions-Bilevel-VolumeAssured".
        /// </summary>
        private string GetVolumeAssured(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-Bilevel-VolumeAssured");
        }

        private string GetMode(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-Bilevel-Mode");
        }

        private string GetBreathRate(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-Bilevel-BreathRate");
        }

        private string GetEPAP(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-Bilevel-EPAP");
        }

        private string GetIPAP(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-Bilevel-IPAP");
        }

        /// <summary>
        /// Adds one line only when the request type is exactly MSLT or MWT; otherwise nothing is
        /// added.
        /// </summary>
        private void WriteMSLTorMTWRequestType()
        {
            var value = GetMSLTorMTWRequestTypePropResult();
            if (!string.IsNullOrWhiteSpace(value))
                _clownBuilder.AddLine(new PdfClownText(value, new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// Reads the request type twice; it returns "MSLT" or "MWT" for those exact values and an
        /// empty string for anything else, null included.
        /// </summary>
        private string GetMSLTorMTWRequestTypePropResult()
        {
            switch (GetRequestTypePropResult())
            {
                case "MSLT": return "MSLT";
            }

            switch (GetRequestTypePropResult())
            {
                case "MWT": return "MWT";
            }

            return string.Empty;
        }

        /// <summary>
        /// The line is skipped when the value is null or empty.
        /// </summary>
        private void WritePressureSupport(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-CPAP-PressureSupport");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("Pressure Support: " + result, new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// Appends the unit to the stored text: a value of "4-20" prints "Manual Range: 4-20
        /// cmH2O"; a null or empty value prints nothing.
        /// </summary>
        private void WriteEPAPRange(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-PAPOptions" + phase + "-CPAP-EPAPRange");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("Manual Range: " + result + " cmH2O",
                    new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// Lays out a split study as Phase 1 and Phase 2, plus Phase 3 only when its flag is set.
        /// Each phase gets a bold "PHASE n:" line showing its option value, for example "PHASE 1:
        /// CPAP", then that phase's PAP details without a heading. Phases 2 and 3 also print their
        /// trigger-to-split criteria, and the double break lines space the phases apart.
        /// </summary>
        private void WriteSplitStudy()
        {
            _clownBuilder.AddLine(new PdfClownText("PHASE 1: " + GetPhaseType("Phase1"),
                new StandardBold1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
            WritePAPStudy("Phase1", false);

            _clownBuilder.AddLine(new PdfClownBreakLine());
            _clownBuilder.AddLine(new PdfClownBreakLine());

            _clownBuilder.AddLine(new PdfClownText("PHASE 2: " + GetPhaseType("Phase2"),
                new StandardBold1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
            WritePAPStudy("Phase2", false);

            _clownBuilder.AddLine(new PdfClownBreakLine());
            _clownBuilder.AddLine(new PdfClownText("Trigger to Split:", new StandardBold1Style(_clownDoc)));
            _clownBuilder.AddLine(new PdfClownBreakLine());
            // Trigger criteria are printed for Phase 2 and Phase 3 only; Phase 1 has none.
            WriteCriteriaForSplit("Phase2");

            if (IsPhase3Added())
            {
                _clownBuilder.AddLine(new PdfClownBreakLine());
                _clownBuilder.AddLine(new PdfClownBreakLine());

                _clownBuilder.AddLine(new PdfClownText("PHASE 3: " + GetPhaseType("Phase3"),
                    new StandardBold1Style(_clownDoc)));
                _clownBuilder.AddLine(new PdfClownBreakLine());
                WritePAPStudy("Phase3", false);

                _clownBuilder.AddLine(new PdfClownBreakLine());
                _clownBuilder.AddLine(new PdfClownText("Trigger to Split:", new StandardBold1Style(_clownDoc)));
                _clownBuilder.AddLine(new PdfClownBreakLine());
                WriteCriteriaForSplit("Phase3");
            }
        }

        /// <summary>
        /// Gates the whole Phase 3 block; when false, the column ends after the Phase 2 criteria.
        /// </summary>
        private bool IsPhase3Added()
        {
            return _eFormDoc.GetBoolValueFromEFormProperty("SleepStudyRequest-AimOfStudy-SplitStudy-Phase3Added");
        }

        /// <summary>
        /// Prints up to five criteria in a fixed order, each omitted when null or empty. Keys
        /// follow "SleepStudyRequest-AimOfStudy-SplitStudy-" + phase + suffix, for example
        /// "...SplitStudy-Phase2-Time".
        /// </summary>
        private void WriteCriteriaForSplit(string phase)
        {
            WriteTime(phase);
            WriteAHIThreshold(phase);
            WriteHypentilation(phase);
            WriteFirstREM(phase);
            WriteOther(phase);
        }

        private void WriteOther(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-SplitStudy-" + phase + "-Other");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("Other: " + result, new Standard1Style(_clownDoc)));
        }

        private void WriteFirstREM(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-SplitStudy-" + phase + "-FirstREM");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("First REM: " + result, new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// The suffix is "-Hypoventilation", and the printed label is "Hypoventilation: ".
        /// </summary>
        private void WriteHypentilation(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-SplitStudy-" + phase +
                                                     "-Hypoventilation");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("Hypoventilation: " + result, new Standard1Style(_clownDoc)));
        }

        private void WriteAHIThreshold(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-SplitStudy-" + phase +
                                                     "-AHIThreshold");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("AHI Threshold: " + result, new Standard1Style(_clownDoc)));
        }

        private void WriteTime(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-SplitStudy-" + phase + "-Time");
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText("Time: " + result, new Standard1Style(_clownDoc)));
        }

        private void WritePhaseType(string phase)
        {
            var result = _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-PAPOptions" + phase);
            if (!string.IsNullOrEmpty(result))
                _clownBuilder.AddLine(new PdfClownText(result, new Standard1Style(_clownDoc)));
        }

        /// <summary>
        /// Reads the same key that WritePAPStudy switches on, so the heading shows the value that
        /// chose the section below it, or nothing after the colon when the value is empty.
        /// </summary>
        private string GetPhaseType(string phase)
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-AimOfStudy-PAPOptions" + phase);
        }

        /// <summary>
        /// This request type fills the TypeOfStudy form field and decides the MSLT or MWT line
        /// printed in the CPAP section.
        /// </summary>
        private string GetRequestTypePropResult()
        {
            return _eFormDoc.GetTextPropResult("SleepStudyRequest-WASDRI-RequestType");
        }
    }
}
