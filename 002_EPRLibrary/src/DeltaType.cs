/*
 * Defines three named delta modes as plain enum values.
 */
namespace EPRLibrary
{
    public enum DeltaType
    {
        PRECISE, RECENT, DYNAMIC
    }
}
