using System.ComponentModel;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Enums
{
    /// <summary>
    /// Item Types available for transfers.
    /// </summary>
    public enum ItemType
    {
        [Description("Inventory")]
        Regular = 0,
        /// <summary>
        /// Descriptions differ from names: Enum.Parse("Recipe") gives Recipe, 2, while the "Recipe"
        /// description belongs to BOM, 1.
        /// </summary>
        [Description("Recipe")]
        BOM = 1,
        [Description("MenuItem")]
        Recipe = 2
    }

    /// <summary>
    /// Transfer directions.
    /// </summary>
    public enum TransferDirection
    {
        TransferOut = 0,
        TransferIn = 1
    }
}
