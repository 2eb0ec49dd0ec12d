using VELVORA.GEObüro.Contracts.Data;

namespace VELVORA.Amtstätigkeiten.Initializers
{
    /// <summary>
    /// Empty IFirmaSelection implementation that adds no members or behaviour of its own.
    /// </summary>
    public class DummyFirmaSelection : IFirmaSelection
    {
    }
}
