/*
 * Provides a string extension that swaps two characters of a frequency string.
 */
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Inventory.Services.Contracts.Requests;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    internal static class InventoryCountViewModelExtensions
    {
        /// <summary>
        /// Swaps the characters at index 3 and 4, so "abcdef" becomes "abcedf". The string needs at
        /// least five characters.
        /// </summary>
        public static string FlipFrequencyOrder(this string frequency)
        {
            char[] chars = frequency.ToCharArray();
            char temp = chars[4];
            chars[4] = frequency[3];
            chars[3] = temp;
            return new string(chars);
        }
    }
}
