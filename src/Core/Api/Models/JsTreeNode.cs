namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// A node of a jsTree control: "#" as parent marks a root.
    /// </summary>
    public class JsTreeNode
    {
        public string id { get; set; }

        public string parent { get; set; }

        public string text { get; set; }
    }
}
