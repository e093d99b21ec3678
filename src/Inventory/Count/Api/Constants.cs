using System;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api
{
    /// <summary>
    /// count constants
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// New Location Type
        /// </summary>
        public const string NewLocationType = "SystemNewItem";
    }
}
