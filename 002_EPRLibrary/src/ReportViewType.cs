/*
 * Names the report views; UNDEFINED, listed first, is the default value.
 */
namespace EPRLibrary
{
    public enum ReportViewType
    {
        UNDEFINED, SystemManagerView, FunctionalManagerView, TechnicalManagerView
    }
}
