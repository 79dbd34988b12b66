/*
 * Defines three audit kinds; Audit, listed first, is the default value.
 */
namespace EPRLibrary
{
    public enum AuditType
    {
        Audit, AuditFS, AuditAD
    }
}
