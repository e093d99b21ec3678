// Stand-in for the service tier's shared diagnostics: the result of a probe.
namespace Brinofen.Services.Shared.Diagnostic
{
    public class DiagnosticMessage
    {
    }
}
