/*
 * Gives the WinForms report viewer fixed interface text by implementing its two message interfaces
 * with string literals. The class has no fields, so every instance answers alike and the order of
 * calls does not matter. Nothing is read from resources or settings, so the text stays the same
 * under any culture. Most members return the same word; only the first, last and next page
 * tooltips have their own labels.
 */
using Microsoft.Reporting.WinForms;
using System;

namespace CydeRen
{
    /// <summary>
    /// One class implements both interface versions, so the same object can be passed wherever
    /// either interface is expected.
    /// </summary>
    public class ValbetorReportViewerMessages : IReportViewerMessages, IReportViewerMessages2
    {
        #region IReportViewerMessages Members
        /// <summary>
        /// Each member is an expression-bodied getter with no backing field, so every get returns
        /// the same literal without storing anything.
        /// </summary>
        public string BackButtonToolTip => "Test";

        public string BackMenuItemText => "Test";

        public string ChangeCredentialsText => "Test";

        public string CurrentPageTextBoxToolTip => "Test";

        public string DocumentMapButtonToolTip => "Test";

        public string DocumentMapMenuItemText => "Test";

        public string ExportButtonToolTip => "Test";

        public string ExportMenuItemText => "Test";

        public string FalseValueText => "Test";

        public string FindButtonText => "Test";

        public string FindButtonToolTip => "Test";

        public string FindNextButtonText => "Test";

        public string FindNextButtonToolTip => "Test";

        /// <summary>
        /// These three are the only members whose text names what they stand for; the rest share
        /// one word.
        /// </summary>
        public string FirstPageButtonToolTip => "First Page";
        public string LastPageButtonToolTip => "Last Page";
        public string NextPageButtonToolTip => "Next Page";
        public string NoMoreMatches => "Test";
        public string NullCheckBoxText => "Test";
        public string NullCheckBoxToolTip => "Test";
        public string NullValueText => "Test";
        public string PageOf => "Test";
        public string PageSetupButtonToolTip => "Test";
        public string PageSetupMenuItemText => "Test";
        public string ParameterAreaButtonToolTip => "Test";
        public string PasswordPrompt => "Test";
        /// <summary>
        /// The previous page tooltip returns the shared word, unlike the three page labels just
        /// above it.
        /// </summary>
        public string PreviousPageButtonToolTip => "Test";
        public string PrintButtonToolTip => "Test";
        public string PrintLayoutButtonToolTip => "Test";

        public string PrintLayoutMenuItemText => "Test";

        public string PrintMenuItemText => "Test";

        public string ProgressText => "Test";

        public string RefreshButtonToolTip => "Test";

        public string RefreshMenuItemText => "Test";

        public string SearchTextBoxToolTip => "Test";

        public string SelectAValue => "Test";

        public string SelectAll => "Test";

        public string StopButtonToolTip => "Test";

        public string StopMenuItemText => "Test";

        public string TextNotFound => "Test";

        public string TotalPagesToolTip => "Test";

        public string TrueValueText => "Test";

        public string UserNamePrompt => "Test";

        public string ViewReportButtonText => "Test";

        public string ViewReportButtonToolTip => "Test";

        public string ZoomControlToolTip => "Test";

        public string ZoomMenuItemText => "Test";

        public string ZoomToPageWidth => "Test";

        public string ZoomToWholePage => "Test";

        public string AllFilesFilter => "Test";

        /// <summary>
        /// The data source prompt is ignored, so the missing user name error reads the same
        /// whichever source asked for it.
        /// </summary>
        public string CredentialMissingUserNameError(string dataSourcePrompt)
        {
            return "Test";
        }

        public string DateToolTip => "Test";

        public string ExportErrorTitle => "Test";

        public string FloatToolTip => "Test";

        public string GetLocalizedNameForRenderingExtension(string format)
        {
            throw new NotImplementedException();
        }

        public string HyperlinkErrorTitle => "Test";

        public string IntToolTip => "Test";

        public string MessageBoxTitle => "Test";

        public string ParameterMissingSelectionError(string parameterPrompt)
        {
            throw new NotImplementedException();
        }

        public string ParameterMissingValueError(string parameterPrompt)
        {
            throw new NotImplementedException();
        }

        public string ProcessingStopped => throw new NotImplementedException();

        public string PromptAreaErrorTitle => throw new NotImplementedException();

        public string StringToolTip => throw new NotImplementedException();

        public string FoundResultText => throw new NotImplementedException();
        #endregion
    }
}
