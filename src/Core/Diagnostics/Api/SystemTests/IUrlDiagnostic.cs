/*
 * Two URL probes, one general and one for slices, each returning a DiagnosticMessage.
 */
namespace Brinofen.Web.UI.Areas.Core.Diagnostics.Api.SystemTests
{
    using Brinofen.Services.Shared.Diagnostic;

    public interface IUrlDiagnostic
    {
        DiagnosticMessage TestSliceUrl(string url);
        
        DiagnosticMessage TestUrl(string url);
    }
}
