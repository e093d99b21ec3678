/*
 * Internal sign-on error texts, stored as Description attributes and visible only inside this
 * assembly. ToString on a member gives its name, not this text, so the text must be read through
 * reflection.
 */
namespace Brinofen.Web.UI.Areas.Core.Auth.Api
{
    using System.ComponentModel;

    internal enum SSOErrorMessage
    {
        [Description("Invalid identity provider to service provider binding")]
        InvalidServiceProviderBinding,

        [Description("The SAML response signature failed to verify")]
        InvalidSAMLSignature,

        /// <summary>
        /// This entry and the two below marked with {0} need one argument formatted in, such as a
        /// user or an employee number.
        /// </summary>
        [Description("User {0} not mapped")]
        InvalidUser,

        [Description("Error processing SAML response: {0}")]
        ErrorProcessingSAMLResponse,

        [Description("NO SAML Response received")]
        NoSAMLResponseReceived,

        [Description("Employee Number: {0} does not uniquely identify a single employee.")]
        EmployeeNumberNotUnique
    }
}
