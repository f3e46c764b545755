/*
 * Two verification kinds: PrivacyStatement is 0, and ResearchUsageSituation implicitly becomes 1.
 */
namespace PELNETO
{
    public enum _e_VerificationType
    {
        PrivacyStatement = 0,
        ResearchUsageSituation,
    };
}
