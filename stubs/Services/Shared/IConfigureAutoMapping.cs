// Stand-in for the service tier's shared library: marks a model whose static ConfigureAutoMapping
// registers its AutoMapper maps.
namespace Brinofen.Services.Shared
{
    public interface IConfigureAutoMapping
    {
    }
}
